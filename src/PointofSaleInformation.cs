/*
 * Keeps the point-of-sale terminal settings of one firm in the APOS_SaleInfo table, and lets the
 * user create, update, delete or mark as default each terminal's print types, copy counts, texts
 * and images. On load, the form reads the session, firm and date out of its MDI parent's title
 * text, fills every lookup combo and binds the grid of existing terminals. From then on, the text
 * of cmbPOSCode drives the form: each change of that text reloads the matching row into the
 * controls, or clears them when no row matches. Saving chooses between update, insert and refusal
 * from the machine's "Create Multiple POS" flag and the firm's current row count. A new terminal
 * also gets eight seed rows in APOS_Transaction_Type. Every handler shares one SqlConnection and
 * the cmd, da and ds fields, opening and closing the connection around each statement, so the
 * order of steps inside a handler matters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Microsoft.SqlServer.Server;
using System.Security.Principal;
using System.Media;
namespace POS
{
    public partial class PointofSaleInformation : Form
    {
        //Data base connection. 
        SqlConnection con;
        /// <summary>
        /// Used only in the constructor, which calls CreateConnection and copies the connection
        /// string of its SqlCon into con; the form never uses dlac again.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Rebuilt by every write path. conv_BGPHOTO and conv_SIGNPHOTO add their image parameter
        /// to whatever command this field holds when they run, so they must be called after the
        /// insert or update command is assigned here.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Reused by Load, BINDPOSINFO, cmbPOSCode_TextChanged and the inline grid refresh after an
        /// update. Each use replaces the previous adapter.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Used only for the Edit Invoice feature-flag read in Load, which keeps that result apart
        /// from the lookup queries that keep reassigning da and ds.
        /// </summary>
        SqlDataAdapter daeditinvoice;
        /// <summary>
        /// Replaced before every Fill. The combos bound earlier keep pointing at the tables of the
        /// DataSet instances they were given, so replacing this field does not unbind them.
        /// </summary>
        DataSet ds;
        DataSet dseditinvoice;
        /// <summary>
        /// The table behind dataGridView1. BINDPOSINFO and the post-update refresh both assign a
        /// fresh one.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Holds the text of the APOS_ActiveFeature.Active value. Only the exact text "True" makes
        /// the report-edit buttons visible; no row, or any other value, leaves them hidden.
        /// </summary>
        public string editinvoice = "False";
        /// <summary>
        /// Set in btnOk_Click to "Y" or "N" from chkCP and written as Cancel_Print. Read back by
        /// comparing with "Y".
        /// </summary>
        public string cp = "N";
        public string bgImage;
        public string bgColor;
        /// <summary>
        /// Bill_Printing as "Y" or "N", taken from checkBox1 at the start of every save.
        /// </summary>
        public string check;
        /// <summary>
        /// Backs the header image loaded from the database. Image.FromStream needs its stream to
        /// stay open for as long as the image is in use, so the stream is kept in a field rather
        /// than a local.
        /// </summary>
        System.IO.MemoryStream msphoto;
        /// <summary>
        /// Backs the signature image loaded in cmbPOSCode_TextChanged. conv_BGPHOTO and
        /// conv_SIGNPHOTO also reassign it as their encode buffer.
        /// </summary>
        System.IO.MemoryStream mssign;
        Byte[] photo_aray;
        Byte[] sign_aray;
        public string imgname;
        public string path;
        /// <summary>
        /// The first "digits-digits" match taken from the MDI parent's title in Load. Written into
        /// every seeded APOS_Transaction_Type row and passed on to the report form.
        /// </summary>
        public string session;
        /// <summary>
        /// Order_Printing as "Y" or "N", from chkOE at save time.
        /// </summary>
        public string otcheck;
        /// <summary>
        /// Taken from the MDI parent's title in Load. Every query and every write in this form is
        /// filtered or tagged by it; if the title has no "-&gt;…-@-" part, it is the empty string.
        /// </summary>
        public string firm;
        /// <summary>
        /// The local machine name. The "Create Multiple POS" attribute is looked up per machine
        /// with it.
        /// </summary>
        public string mname;
        /// <summary>
        /// Filled by dataGridView1_SelectionChanged from the first selected cell's row. cell1 is
        /// the value that a row-header click copies into cmbPOSCode.
        /// </summary>
        public string cell1;
        public string cell2;
        public string cell3;
        public string cell4;
        public string cell5;
        public string cell6;
        /// <summary>
        /// SBS flag as "Y" or "N". Set from checkSBS on save, and from the SBS column when a record
        /// loads.
        /// </summary>
        public string sbs;
        /// <summary>
        /// One tooltip is shared by all the empty-field warnings. The KeyPress and MouseClick
        /// handlers hide it again on the control it was shown for.
        /// </summary>
        System.Windows.Forms.ToolTip tooltip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// The first "d/d/d" group of digits found anywhere in the MDI parent's title.
        /// </summary>
        public string date;
        /// <summary>
        /// The connection is built before InitializeComponent so that it exists before any
        /// designer-wired event can run a query.
        /// </summary>
        public PointofSaleInformation()
        {
            // Assumes CreateConnection fills dlac.SqlCon; only its connection string is taken, and
            // con is a separate connection that this form opens and closes itself.
            dlac.CreateConnection();  
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // A maximized MDI child that also sizes itself to its content makes Mono redraw its
            // frame without end (Windows leaves a maximized form's size alone), so the form keeps
            // the size set below.
            this.AutoSize = false;
            // Fills the primary screen's working area. Load sets the same size again once the form
            // is attached to its parent.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
            // The two line-feed boxes borrow the description box's highlight handlers. Those
            // handlers cast sender to TextBox, so they may only be attached to TextBox controls.
            txtLFBefore.Enter += new EventHandler(txtDescription_Enter);
            txtLFBefore.Leave += new EventHandler(txtDescription_Leave);
            txtLFAfter.Enter += new EventHandler(txtDescription_Enter);
            txtLFAfter.Leave += new EventHandler(txtDescription_Leave);
            // Every lookup combo shares the blue-on-focus highlight of cmbPOSCode. The handlers
            // cast sender to ComboBox.
            cmbType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbType.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbDSMode.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbDSMode.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbBType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbBType.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbOType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbOType.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbCouponType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbCouponType.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbCType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbCType.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbWalletType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbWalletType.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbDayEndType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbDayEndType.Leave += new EventHandler(cmbPOSCode_Leave);
            cmbHoldType.Enter += new EventHandler(cmbPOSCode_Enter);
            cmbHoldType.Leave += new EventHandler(cmbPOSCode_Leave);
            // The copy counters share numericUpDown1's highlight handlers, which cast sender to
            // NumericUpDown.
            numericorder.Enter += new EventHandler(numericUpDown1_Enter);
            numericorder.Leave += new EventHandler(numericUpDown1_Leave);
            numericcoupon.Enter += new EventHandler(numericUpDown1_Enter);
            numericcoupon.Leave += new EventHandler(numericUpDown1_Leave);
            numericCDown.Enter += new EventHandler(numericUpDown1_Enter);
            numericCDown.Leave += new EventHandler(numericUpDown1_Leave);
            numericwallet.Enter += new EventHandler(numericUpDown1_Enter);
            numericwallet.Leave += new EventHandler(numericUpDown1_Leave);
            numericdecopies.Enter += new EventHandler(numericUpDown1_Enter);
            numericdecopies.Leave += new EventHandler(numericUpDown1_Leave);
            numerichold.Enter += new EventHandler(numericUpDown1_Enter);
            numerichold.Leave += new EventHandler(numericUpDown1_Leave);
            // The print-option checkboxes share checkBox1's highlight handlers, which cast sender
            // to CheckBox. Image, QR and tax checkboxes are not wired and never highlight.
            chkOE.Enter += new EventHandler(checkBox1_Enter);
            chkOE.Leave += new EventHandler(checkBox1_Leave);
            chkCouponPrint.Enter += new EventHandler(checkBox1_Enter);
            chkCouponPrint.Leave += new EventHandler(checkBox1_Leave);
            checkSBS.Enter += new EventHandler(checkBox1_Enter);
            checkSBS.Leave += new EventHandler(checkBox1_Leave);
            chkED.Enter += new EventHandler(checkBox1_Enter);
            chkED.Leave += new EventHandler(checkBox1_Leave);
            chkCP.Enter += new EventHandler(checkBox1_Enter);
            chkCP.Leave += new EventHandler(checkBox1_Leave);
            chkWalletPrint.Enter += new EventHandler(checkBox1_Enter);
            chkWalletPrint.Leave += new EventHandler(checkBox1_Leave);
            chkDEPrint.Enter += new EventHandler(checkBox1_Enter);
            chkDEPrint.Leave += new EventHandler(checkBox1_Leave);
            chkHoldPrint.Enter += new EventHandler(checkBox1_Enter);
            chkHoldPrint.Leave += new EventHandler(checkBox1_Leave);
        }
        
        /// <summary>
        /// Stores the company code and name that every save writes to Company_Code and
        /// Company_Name. It must be called before saving: while they are still null, AddWithValue
        /// passes a null Value, which SqlClient reports as a parameter that was not supplied, and
        /// the insert or update fails with a SqlException.
        /// </summary>
        public void CCDData(string date, string name, string Code)
        {
            com_code = Code;
            com_name = name;
        }
        public string com_code;
        public string com_name;
        private const int WM_NCPAINT = 0x85;
        private const int WM_SIZE = 0x5;
        //Ignore the system Close command (WM_SYSCOMMAND with SC_CLOSE)
        protected override void WndProc(ref Message m)
        {
            // The low four bits of a system-command wParam are used by the system, so they are
            // masked off before the comparison. Swallowing this message disables the title-bar
            // close button and Alt+F4. The Close() calls in this form send WM_CLOSE instead, so
            // the confirmed exits still work.
            if (m.Msg == 0x112 && (m.WParam.ToInt32() & 0xFFF0) == 0xF060)
            {
                return;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// "True" only when APOS_Attributes marks "Create Multiple POS" active for this machine;
        /// "False" when no row exists. It selects the first branch of btnOk_Click.
        /// </summary>
        public string poscheck;
        /// <summary>
        /// Runs once when the form loads. It parses its context from the parent title, reads the
        /// edit feature flag, fills eight lookup combos, then binds the grid. Any exception stops
        /// the rest of the sequence and is shown with the same caption.
        /// </summary>
        private void Point_of_Sale_Information_Load(object sender, EventArgs e)
        {
            // Sets the size again here because the form is now attached to its parent.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
            try
            {
                // A form shown without an MDI parent has a null MdiParent here. The resulting
                // exception falls to the generic catch, which shows a message, and nothing else on
                // the form loads.
                string msg = this.MdiParent.Text;
                // IndexOf returns -1 when "--" is missing, so +1 gives 0 and the whole title is
                // searched. For a title containing "--12-1223", the substring starts at the second
                // dash and the regex yields "12-1223".
                string sessiontext = msg.Substring(msg.IndexOf("--") + 1);
                string sessionpattern = @"(\d+)[-](\d+)"; // Regex to extract the session, e.g. 12-1223
                Regex rg = new Regex(sessionpattern);
                Match match = rg.Match(sessiontext);
                session = match.Value;
                // The lazy group stops at the first "-@-". For a title "Shop->Main Store -@-…",
                // firm becomes "Main Store" after Trim; with no match it is "".
                string pattern = @"->(.*?)-@-";
                Match m = System.Text.RegularExpressions.Regex.Match(msg, pattern);
                firm = m.Groups[1].Value.Trim();
                // Searches the whole title, not the substring used for the session. A title
                // holding "29/08/2016" gives that text; with no match, date is "".
                string datepattern = @"(\d+)[/](\d+)[/](\d+)"; //Regex to extract 29/08/2016
                Regex rd = new Regex(datepattern);
                Match mdate = rd.Match(msg);
                date = mdate.Value;
                mname = System.Environment.MachineName;
                // Only the first returned row is consulted. A bit column's ToString yields "True"
                // or "False", which is what the comparison below expects.
                string muquery = "select Active from APOS_ActiveFeature where Module_Name='Edit Invoice'";
                daeditinvoice = new SqlDataAdapter(muquery, con);
                dseditinvoice = new DataSet();
                daeditinvoice.Fill(dseditinvoice, "APOS_ActiveFeature");
                if (dseditinvoice.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                {
                    editinvoice = dseditinvoice.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString();
                    if (editinvoice == "True")
                    {
                        // These seven report-edit buttons are hidden in InitializeComponent. This
                        // is the only place they become visible.
                        btnbilledit.Visible = true;
                        btnorderedit.Visible = true;
                        btncanceledit.Visible = true;
                        btncoupnedit.Visible = true;
                        btnwalletedit.Visible = true;
                        btndeedit.Visible = true;
                        btnholdedit.Visible = true;

                    }
                }
                else
                {
                    editinvoice = "False";
                }
                // Only this firm's codes are offered. Setting SelectedIndex to -1 leaves the box
                // empty, so the user starts with no record loaded.
                string queryremarks = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(queryremarks, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // With no rows, the combo stays unbound and whatever the user types is treated as
                // a code for a new terminal.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOSCode.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOSCode.DisplayMember = "POS_Code";
                    cmbPOSCode.SelectedIndex = -1;
                }
                // Settlement modes are not filtered by firm; every row of APOS_Settlement_Master
                // is offered.
                string sq = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(sq, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbDSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbDSMode.DisplayMember = "Description";
                    cmbDSMode.SelectedIndex = -1;
                }
                // Looked up by machine name, so two terminals of the same firm can follow
                // different create rules.
                string query1 = "select Active from APOS_Attributes where Attributes='Create Multiple POS' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                     poscheck= ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();                  
                }
                else
                {
                    poscheck = "False";
                }
                // The same query is run seven times with different @Print_Type values ("Bill
                // Print", "Order Print", "Coupon Print", "Cancel Print", "Wallet Print", "DayEnd
                // Print", "Hold Print"). Each combo gets only its own category, sorted by
                // Bill_Type.
                string query = "select Bill_Type from AUTO_BILLTYPE where Print_Type=@Print_Type order by Bill_Type";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Print_Type", "Bill Print");
                ds = new DataSet();
                da.Fill(ds, "AUTO_BILLTYPE");
                if (ds.Tables["AUTO_BILLTYPE"].Rows.Count > 0)
                {
                    cmbBType.DataSource = ds.Tables["AUTO_BILLTYPE"];
                    cmbBType.DisplayMember = "Bill_Type";
                    cmbBType.SelectedIndex = -1;
                }
                string query7 = "select Bill_Type from AUTO_BILLTYPE where Print_Type=@Print_Type order by Bill_Type";
                da = new SqlDataAdapter(query7, con);
                da.SelectCommand.Parameters.AddWithValue("@Print_Type", "Order Print");
                // A fresh DataSet is needed each time: filling a table name that already exists in
                // the same DataSet would add the new category's rows to the previous category's
                // table.
                ds = new DataSet();
                da.Fill(ds, "AUTO_BILLTYPE");
                if (ds.Tables["AUTO_BILLTYPE"].Rows.Count > 0)
                {
                    cmbOType.DataSource = ds.Tables["AUTO_BILLTYPE"];
                    cmbOType.DisplayMember = "Bill_Type";
                    cmbOType.SelectedIndex = -1;
                }
                string quer = "select Bill_Type from AUTO_BILLTYPE where Print_Type=@Print_Type order by Bill_Type";
                da = new SqlDataAdapter(quer, con);
                da.SelectCommand.Parameters.AddWithValue("@Print_Type", "Coupon Print");
                ds = new DataSet();
                da.Fill(ds, "AUTO_BILLTYPE");
                if (ds.Tables["AUTO_BILLTYPE"].Rows.Count > 0)
                {
                    cmbCouponType.DataSource = ds.Tables["AUTO_BILLTYPE"];
                    cmbCouponType.DisplayMember = "Bill_Type";
                    cmbCouponType.SelectedIndex = -1;
                }
                string que = "select Bill_Type from AUTO_BILLTYPE where Print_Type=@Print_Type order by Bill_Type";
                da = new SqlDataAdapter(que, con);
                da.SelectCommand.Parameters.AddWithValue("@Print_Type", "Cancel Print");
                ds = new DataSet();
                da.Fill(ds, "AUTO_BILLTYPE");
                if (ds.Tables["AUTO_BILLTYPE"].Rows.Count > 0)
                {
                    cmbCType.DataSource = ds.Tables["AUTO_BILLTYPE"];
                    cmbCType.DisplayMember = "Bill_Type";
                    cmbCType.SelectedIndex = -1;
                }

                string queryccwallet = "select Bill_Type from AUTO_BILLTYPE where Print_Type=@Print_Type order by Bill_Type";
                da = new SqlDataAdapter(queryccwallet, con);
                da.SelectCommand.Parameters.AddWithValue("@Print_Type", "Wallet Print");
                ds = new DataSet();
                da.Fill(ds, "AUTO_BILLTYPE");
                if (ds.Tables["AUTO_BILLTYPE"].Rows.Count > 0)
                {
                    cmbWalletType.DataSource = ds.Tables["AUTO_BILLTYPE"];
                    cmbWalletType.DisplayMember = "Bill_Type";
                    cmbWalletType.SelectedIndex = -1;
                }
                string queryDE = "select Bill_Type from AUTO_BILLTYPE where Print_Type=@Print_Type order by Bill_Type";
                da = new SqlDataAdapter(queryDE, con);
                da.SelectCommand.Parameters.AddWithValue("@Print_Type", "DayEnd Print");
                ds = new DataSet();
                da.Fill(ds, "AUTO_BILLTYPE");
                if (ds.Tables["AUTO_BILLTYPE"].Rows.Count > 0)
                {
                    cmbDayEndType.DataSource = ds.Tables["AUTO_BILLTYPE"];
                    cmbDayEndType.DisplayMember = "Bill_Type";
                    cmbDayEndType.SelectedIndex = -1;
                }
                string queryhold = "select Bill_Type from AUTO_BILLTYPE where Print_Type=@Print_Type order by Bill_Type";
                da = new SqlDataAdapter(queryhold, con);
                da.SelectCommand.Parameters.AddWithValue("@Print_Type", "Hold Print");
                ds = new DataSet();
                da.Fill(ds, "AUTO_BILLTYPE");
                if (ds.Tables["AUTO_BILLTYPE"].Rows.Count > 0)
                {
                    cmbHoldType.DataSource = ds.Tables["AUTO_BILLTYPE"];
                    cmbHoldType.DisplayMember = "Bill_Type";
                    cmbHoldType.SelectedIndex = -1;
                }
                // Runs after all combos are bound. BINDPOSINFO also renames the grid columns that
                // SelectionChanged depends on.
                BINDPOSINFO();
                cmbPOSCode.Focus();
                // Leaving through return still runs the finally block.
                return;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Any failure during load shows the same caption. Lookups filled before the
                // failure stay bound; later ones stay empty.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40041", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40041", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed, so this Close
                // mostly guards against a failure between explicit Open calls.
                con.Close();
            }
        }

        /// <summary>
        /// Loads the seven summary columns of every terminal for the firm into the grid. The
        /// designer columns are renamed to the database column names so that rows can be read by
        /// name. Called after load, create and delete; a failure is only shown in a plain message
        /// box.
        /// </summary>
        private void BINDPOSINFO()
        {
            try
            {
                string squery = "select POS_Code,POS_Description,POS_Type,Default_SettlementMode,Bill_Type,Copies,Bill_Printing from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(squery, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                //Populate the data in grid view
                dataGridView1.AutoGenerateColumns = false;
                // Until this renaming runs, the columns are named Column1 to Column7.
                // dataGridView1_SelectionChanged indexes cells by the new names, such as
                // "POS_Code", and depends on this step.
                dataGridView1.Columns[0].Name = "POS_Code";
                dataGridView1.Columns[0].DataPropertyName = "POS_Code";
                dataGridView1.Columns[1].Name = "POS_Description";
                dataGridView1.Columns[1].DataPropertyName = "POS_Description";
                dataGridView1.Columns[2].Name = "POS_Type";
                dataGridView1.Columns[2].DataPropertyName = "POS_Type";
                dataGridView1.Columns[3].Name = "Default_SettlementMode";
                dataGridView1.Columns[3].DataPropertyName = "Default_SettlementMode";
                dataGridView1.Columns[4].Name = "Bill_Type";
                dataGridView1.Columns[4].DataPropertyName = "Bill_Type";
                // Index 5 carries the "Bill Printing" header and index 6 the "Copies" header, so
                // these bindings follow the header order rather than the order of the SELECT list.
                dataGridView1.Columns[5].Name = "Bill_Printing";
                dataGridView1.Columns[5].DataPropertyName = "Bill_Printing";
                dataGridView1.Columns[6].Name = "Copies";
                dataGridView1.Columns[6].DataPropertyName = "Copies";


                // Assigning the source raises DataBindingComplete, which clears the selection.
                dataGridView1.DataSource = dt;

            }//end of try block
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
        // Get Back ground Image
        private void btnImage_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    btnImage.Image = Image.FromFile(oFD.FileName);
                }
            }
            catch (Exception)
            {
            }
        }

        private void conv_BGPHOTO()
        {
            if (btnImage.Image != null)
            {
                mssign = new MemoryStream();
                btnImage.Image.Save(mssign, ImageFormat.Jpeg);
                // Save leaves the stream position at the end, so the position is reset before
                // reading. A 40,000-byte encode gives a 40,000-byte array, read starting at offset
                // 0.
                Byte[] img_aray = new byte[mssign.Length];
                mssign.Position = 0;
                mssign.Read(img_aray, 0, img_aray.Length);
                cmd.Parameters.AddWithValue("@Background_Image", img_aray);
            }
            else
            {
                // With no image, the parameter is typed explicitly as Image and set to DBNull, so
                // the column is stored as NULL.
                cmd.Parameters.Add("@Background_Image", SqlDbType.Image).Value = DBNull.Value;
            }
        }
        /// <summary>
        /// Same flow as btnImage_Click, but for the signature image button. Errors are swallowed
        /// the same way.
        /// </summary>
        private void btnSignImage_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    btnSignImage.Image = Image.FromFile(oFD.FileName);
                }
            }
            catch (Exception)
            {
            }
        }
        private void conv_SIGNPHOTO()
        {
            if (btnSignImage.Image != null)
            {
                mssign = new MemoryStream();
                btnSignImage.Image.Save(mssign, ImageFormat.Jpeg);
                Byte[] img_aray = new byte[mssign.Length];
                mssign.Position = 0;
                mssign.Read(img_aray, 0, img_aray.Length);
                cmd.Parameters.AddWithValue("@SignImage", img_aray);
            }
            else
            {
                cmd.Parameters.Add("@SignImage", SqlDbType.Image).Value = DBNull.Value;
            }
        }
        /// <summary>
        /// Toolbar close. Asks first, because WndProc blocks the normal system close.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DialogResult d = (MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information));
            if (d == DialogResult.OK)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Deletes a terminal in three separate round trips. First it refuses if any
        /// APOS_Item_Master row of this firm uses the code; then it checks that the code exists in
        /// APOS_SaleInfo; only then does it delete and refresh the grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only codes stop here with a tooltip, before any query runs.
            if (string.IsNullOrEmpty(cmbPOSCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please  Enter or Select POS Code", cmbPOSCode);
                cmbPOSCode.Focus();
            }
            else
            {
                try
                {
                    con.Open();
                    // The code counts as used if even one item row of the same firm references it.
                    string q121 = "select POS_Code from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(q121, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOSCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    var select = dr != null && dr.HasRows;
                     // The reader is still open, and no other command can run on a connection with
                     // an open reader. Closing the connection here lets the next step reopen it.
                     con.Close();
                    if (select)
                    {
                        // The form is cleared but the grid is not rebound, because nothing changed
                        // in the database.
                        MessageBox.Show("You can't delete POS Code because it has been used", "Delet POS Code", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmbPOSCode.Text = "";
                        txtDescription.Text = "";
                        cmbType.SelectedIndex = -1;
                        cmbDSMode.SelectedIndex = -1;
                        cmbBType.SelectedIndex = -1;
                    }
                    else
                    {
                        con.Open();
                        string q12 = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(q12, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader drr = null;
                        drr = cmd.ExecuteReader();
                        var select1 = drr != null && drr.HasRows;                     
                        con.Close();
                        if (select1)
                        {
                            // Removes only the APOS_SaleInfo row. The APOS_Transaction_Type rows
                            // seeded at creation and any APOS_DefaultPOS row for the code are not
                            // touched here.
                            string q1 = "delete from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(q1, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("POS Deleted Successfully");
                            cmbPOSCode.Text = "";
                            txtDescription.Text = "";
                            cmbType.SelectedIndex = -1;
                            cmbDSMode.SelectedIndex = -1;
                            cmbBType.SelectedIndex = -1;
                            // Rebinds so that the deleted row leaves the grid.
                            BINDPOSINFO();
                        }
                        else
                        {
                            MessageBox.Show("POS Code not Found");
                        }
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40042", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40042", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Fills the three shared parameters of a seed insert. Transaction_Location is the trimmed
        /// POS code, so this must run before GETRESET empties cmbPOSCode.
        /// </summary>
        private void addtransparams(SqlCommand tcmd)
        {
            tcmd.Parameters.AddWithValue("@Transaction_Location", cmbPOSCode.Text.Trim());
            tcmd.Parameters.AddWithValue("@Session", session);
            tcmd.Parameters.AddWithValue("@Firm", firm);
        }

        /// <summary>
        /// Validates, then inserts, updates or refuses. Bill, order, cancel and SBS flags are
        /// stored as "Y"/"N" strings, while the coupon, wallet, day-end, hold, ED, image, QR and
        /// tax flags are passed as booleans. cmbPOSCode_TextChanged reads each group back with the
        /// matching conversion.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            check = checkBox1.Checked ? "Y" : "N";
            otcheck = chkOE.Checked ? "Y" : "N";
            sbs = checkSBS.Checked ? "Y" : "N";
            cp = chkCP.Checked ? "Y" : "N";


            // The three required fields are checked in turn; the first empty one returns before
            // any database work.
            if (string.IsNullOrEmpty(cmbPOSCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter or select POS Code", cmbPOSCode);
                cmbPOSCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Description", txtDescription);
                txtDescription.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select POS Type", cmbType);
                cmbBType.Focus();
                return;
            }
            try
            {
                // ExecuteScalar on count(*) returns an int, so the direct cast holds. This count
                // decides between the restricted path and the first-terminal path below.
                string query = "select count(*) from APOS_SaleInfo where Firm=@Firm";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int count = (int)(cmd.ExecuteScalar());
                con.Close();
                string str = cmbPOSCode.Text;
                // Three paths. With "Create Multiple POS" active, any code can be created or
                // updated. Otherwise, if the firm has at least one terminal, only existing codes
                // can be updated. With zero terminals, the code is inserted directly. Example: a
                // firm that has "01", on a machine without the flag, can update "01" but gets
                // refused for "02".
                if (poscheck == "True")
                {
                    con.Open();
                    string query22 = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm ";
                    cmd = new SqlCommand(query22, con);
                    cmd.Parameters.AddWithValue("@POS_Code", str);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader cdr = null;
                    cdr = cmd.ExecuteReader();
                    var selects = cdr != null && cdr.HasRows;
                    con.Close();
                    con.Open();
                    string q121 = "select POS_Description from APOS_SaleInfo where POS_Description=@POS_Description and Firm=@Firm";
                    cmd = new SqlCommand(q121, con);
                    cmd.Parameters.AddWithValue("@POS_Description", txtDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    var select = dr != null && dr.HasRows;

                    con.Close();
                    if (selects)
                    {
                        // An existing code asks for confirmation first. Cancel writes nothing.
                        DialogResult d = (MessageBox.Show("Do you want to update?", "Update", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question));
                        if (d == DialogResult.OK)
                        {
                            // Sets every column, including both images. Saving therefore replaces
                            // the stored images with the button images as they are now, and a
                            // button with no image stores NULL.
                            string query55 = "update APOS_SaleInfo set POS_Description=@POS_Description,POS_Type=@POS_Type,Default_SettlementMode=@Default_SettlementMode,Bill_Printing=@Bill_Printing,Bill_Type=@Bill_Type,Copies=@Copies,Order_Printing=@Order_Printing,Order_Type=@Order_Type,Order_Copies=@Order_Copies,Cancel_Type=@Cancel_Type,Cancel_Copies=@Cancel_Copies,Cancel_Print=@Cancel_Print,Coupon_Type=@Coupon_Type,Coupon_Copies=@Coupon_Copies,Coupon_Print=@Coupon_Print,Wallet_Type=@Wallet_Type,Wallet_Copies=@Wallet_Copies,Wallet_Print=@Wallet_Print,DayEnd_Type=@DayEnd_Type,DayEnd_Copies=@DayEnd_Copies,DayEnd_Print=@DayEnd_Print,Hold_Type=@Hold_Type,Hold_Copies=@Hold_Copies,Hold_Print=@Hold_Print,SBS=@SBS,Other_Info=@Other_Info, LineFeed_Before=@LineFeed_Before,LineFeed_After=@LineFeed_After,Bill_Header=@Bill_Header,Bill_Footer=@Bill_Footer,OE_Header=@OE_Header,OE_Footer=@OE_Footer,ED=@ED,CouponSection=@CouponSection,Background_Image=@Background_Image,PrintImage=@PrintImage,SignImage=@SignImage,PrintSignImage=@PrintSignImage,PrintPaymentQR=@PrintPaymentQR,PrintTaxInfo=@PrintTaxInfo,Company_Name=@Company_Name,Company_Code=@Company_Code where POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(query55, con);
                            cmd.Parameters.AddWithValue("@POS_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Type", cmbType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Default_SettlementMode", cmbDSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Printing", check);
                            cmd.Parameters.AddWithValue("@Bill_Type", cmbBType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Copies", numericUpDown1.Value);
                            cmd.Parameters.AddWithValue("@Order_Printing", otcheck);
                            cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Order_Copies", numericorder.Value);
                            cmd.Parameters.AddWithValue("@Cancel_Type", cmbCType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cancel_Copies", numericCDown.Value);
                            cmd.Parameters.AddWithValue("@Cancel_Print", cp);
                            cmd.Parameters.AddWithValue("@Coupon_Type", cmbCouponType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Coupon_Copies", numericcoupon.Value);
                            cmd.Parameters.AddWithValue("@Coupon_Print", chkCouponPrint.Checked);
                            cmd.Parameters.AddWithValue("@Wallet_Type", cmbWalletType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Wallet_Copies", numericwallet.Value);
                            cmd.Parameters.AddWithValue("@Wallet_Print", chkWalletPrint.Checked);
                            cmd.Parameters.AddWithValue("@DayEnd_Type", cmbDayEndType.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayEnd_Copies", numericdecopies.Value);
                            cmd.Parameters.AddWithValue("@DayEnd_Print", chkDEPrint.Checked);
                            cmd.Parameters.AddWithValue("@Hold_Type", cmbHoldType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Hold_Copies", numerichold.Value);
                            cmd.Parameters.AddWithValue("@Hold_Print", chkHoldPrint.Checked);
                            cmd.Parameters.AddWithValue("@SBS", sbs);
                            cmd.Parameters.AddWithValue("@Other_Info", txtOtherInfo.Text.Trim());
                            cmd.Parameters.AddWithValue("@LineFeed_Before", txtLFBefore.Text.Trim());
                            cmd.Parameters.AddWithValue("@LineFeed_After", txtLFAfter.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Header", txtBILLHEADER.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Footer", txtBILLFOOTER.Text.Trim());
                            cmd.Parameters.AddWithValue("@OE_Header", txtOHEADER.Text.Trim());
                            cmd.Parameters.AddWithValue("@OE_Footer", txtOFOOTER.Text.Trim());
                            cmd.Parameters.AddWithValue("@ED", chkED.Checked);
                            cmd.Parameters.AddWithValue("@CouponSection", txtCOUPON.Text.Trim());
                            cmd.Parameters.AddWithValue("@PrintImage", chkPrintImage.Checked);
                            cmd.Parameters.AddWithValue("@PrintSignImage", chkSignImage.Checked);
                            cmd.Parameters.AddWithValue("@PrintPaymentQR", chkPrintPaymentQR.Checked);
                            cmd.Parameters.AddWithValue("@PrintTaxInfo", chkPrintTaxInfo.Checked);
                            cmd.Parameters.AddWithValue("@Company_Name", com_name);
                            cmd.Parameters.AddWithValue("@Company_Code", com_code);
                            // Parameters are bound by name, so adding the WHERE keys last does not
                            // affect matching.
                            cmd.Parameters.AddWithValue("@POS_Code", str);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // The image parameters must be added now, while cmd holds this update,
                            // because the helpers target whatever cmd is at call time.
                            conv_BGPHOTO();
                            conv_SIGNPHOTO();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("POS Updated Successfully");
                            // Clearing the code raises TextChanged. That lookup finds no row and
                            // clears the fields, and then the grid is rebound.
                            GETRESET();
                            BINDPOSINFO();
                            cmbPOSCode.Focus();
                        }
                        if (d == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // A code not yet present on a multi-POS machine is inserted without
                        // confirmation.
                        string query1 = "insert into APOS_SaleInfo(POS_Code,POS_Description,POS_Type,Default_SettlementMode,Bill_Printing,Bill_Type,Copies,SBS,Order_Printing,Order_Type,Order_Copies,Cancel_Type,Cancel_Copies,Cancel_Print,Coupon_Type,Coupon_Copies,Coupon_Print,Wallet_Type,Wallet_Copies,Wallet_Print,DayEnd_Type,DayEnd_Copies,DayEnd_Print,Hold_Type,Hold_Copies,Hold_Print,Other_Info,LineFeed_Before,LineFeed_After,Bill_Header,Bill_Footer,OE_Header,OE_Footer,ED,CouponSection,Background_Image,PrintImage,SignImage,PrintSignImage,PrintPaymentQR,PrintTaxInfo,Company_Name,Company_Code,Firm)values(@POS_Code,@POS_Description,@POS_Type,@Default_SettlementMode,@Bill_Printing,@Bill_Type,@Copies,@SBS,@Order_Printing,@Order_Type,@Order_Copies,@Cancel_Type,@Cancel_Copies,@Cancel_Print,@Coupon_Type,@Coupon_Copies,@Coupon_Print,@Wallet_Type,@Wallet_Copies,@Wallet_Print,@DayEnd_Type,@DayEnd_Copies,@DayEnd_Print,@Hold_Type,@Hold_Copies,@Hold_Print,@Other_Info,@LineFeed_Before,@LineFeed_After,@Bill_Header,@Bill_Footer,@OE_Header,@OE_Footer,@ED,@CouponSection,@Background_Image,@PrintImage,@SignImage,@PrintSignImage,@PrintPaymentQR,@PrintTaxInfo,@Company_Name,@Company_Code,@Firm)";
                        cmd = new SqlCommand(query1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Description", txtDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Type", cmbType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Default_SettlementMode", cmbDSMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bill_Printing", check);
                        cmd.Parameters.AddWithValue("@Bill_Type", cmbBType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Copies", numericUpDown1.Value);
                        cmd.Parameters.AddWithValue("@SBS", sbs);
                        cmd.Parameters.AddWithValue("@LineFeed_Before", txtLFBefore.Text.Trim());
                        cmd.Parameters.AddWithValue("@LineFeed_After", txtLFAfter.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bill_Header", txtBILLHEADER.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bill_Footer", txtBILLFOOTER.Text.Trim());
                        cmd.Parameters.AddWithValue("@OE_Header", txtOHEADER.Text.Trim());
                        cmd.Parameters.AddWithValue("@OE_Footer", txtOFOOTER.Text.Trim());
                        cmd.Parameters.AddWithValue("@ED", chkED.Checked);
                        cmd.Parameters.AddWithValue("@CouponSection", txtCOUPON.Text.Trim());
                        cmd.Parameters.AddWithValue("@PrintImage", chkPrintImage.Checked);
                        cmd.Parameters.AddWithValue("@PrintSignImage", chkSignImage.Checked);
                        cmd.Parameters.AddWithValue("@PrintPaymentQR", chkPrintPaymentQR.Checked);
                        cmd.Parameters.AddWithValue("@PrintTaxInfo", chkPrintTaxInfo.Checked);
                        cmd.Parameters.AddWithValue("@Company_Name", com_name);
                        cmd.Parameters.AddWithValue("@Company_Code", com_code);
                        cmd.Parameters.AddWithValue("@Order_Printing", otcheck);
                        cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Order_Copies", numericorder.Value);
                        cmd.Parameters.AddWithValue("@Cancel_Type", cmbCType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cancel_Copies", numericCDown.Value);
                        cmd.Parameters.AddWithValue("@Cancel_Print", cp);
                        cmd.Parameters.AddWithValue("@Coupon_Type", cmbCouponType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Coupon_Copies", numericcoupon.Value);
                        cmd.Parameters.AddWithValue("@Coupon_Print", chkCouponPrint.Checked);
                        cmd.Parameters.AddWithValue("@Wallet_Type", cmbWalletType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Wallet_Copies", numericwallet.Value);
                        cmd.Parameters.AddWithValue("@Wallet_Print", chkWalletPrint.Checked);
                        cmd.Parameters.AddWithValue("@DayEnd_Type", cmbDayEndType.Text.Trim());
                        cmd.Parameters.AddWithValue("@DayEnd_Copies", numericdecopies.Value);
                        cmd.Parameters.AddWithValue("@DayEnd_Print", chkDEPrint.Checked);
                        cmd.Parameters.AddWithValue("@Hold_Type", cmbHoldType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Hold_Copies", numerichold.Value);
                        cmd.Parameters.AddWithValue("@Hold_Print", chkHoldPrint.Checked);
                        cmd.Parameters.AddWithValue("@Other_Info", txtOtherInfo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        conv_BGPHOTO();
                        conv_SIGNPHOTO();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Seeds eight transaction types for the new terminal (P, R, V, M, L, AR,
                        // AS, BM), each with Reference_No '000001' and location set to the POS
                        // code. These run outside any transaction: if one fails, the APOS_SaleInfo
                        // row and the earlier seed rows remain.
                        SqlCommand cmd5 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('P','Payment','Ssn','000001',@Transaction_Location,'P','1',@Session,@Firm)", con);
                        addtransparams(cmd5);
                        SqlCommand cmd6 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('R','Receipt','Ssn','000001',@Transaction_Location,'R','1',@Session,@Firm)", con);
                        addtransparams(cmd6);
                        SqlCommand cmd7 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('V','Voucher','Ssn','000001',@Transaction_Location,'V','1',@Session,@Firm)", con);
                        addtransparams(cmd7);
                        SqlCommand cmd71 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('M','Membership','Ssn','000001',@Transaction_Location,'M','1',@Session,@Firm)", con);
                        addtransparams(cmd71);
                        SqlCommand cmd711 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('L','Loyality','Ssn','000001',@Transaction_Location,'L','1',@Session,@Firm)", con);
                        addtransparams(cmd711);
                        SqlCommand cmd72 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('AR','AR Receipt','Ssn','000001',@Transaction_Location,'AR','1',@Session,@Firm)", con);
                        addtransparams(cmd72);
                        SqlCommand cmd7x = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('AS','AS Receipt','Ssn','000001',@Transaction_Location,'AS','1',@Session,@Firm)", con);
                        addtransparams(cmd7x);
                        SqlCommand cmd73 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('BM','Bill Modify','Ssn','000001',@Transaction_Location,'BM','1',@Session,@Firm)", con);
                        addtransparams(cmd73);
                        // One open serves all eight seed inserts, which run in the order written.
                        con.Open();
                        cmd5.ExecuteNonQuery();
                        cmd6.ExecuteNonQuery();
                        cmd7.ExecuteNonQuery();
                        cmd71.ExecuteNonQuery();
                        cmd711.ExecuteNonQuery();
                        cmd72.ExecuteNonQuery();
                        cmd7x.ExecuteNonQuery();
                        cmd73.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("POS Created Successfully");
                        GETRESET();
                        BINDPOSINFO();
                        cmbPOSCode.Focus();
                    }
                }
                else if (count > 0)
                {
                    con.Open();
                    bool checkd = false;
                    string q21 = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(q21, con);
                    cmd.Parameters.AddWithValue("@POS_Code", str);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader cdr1 = null;
                    cdr1 = cmd.ExecuteReader();
                    checkd = cdr1 != null && cdr1.HasRows;

                    con.Close();
                    if (checkd)
                    {
                        // Same update as the multi-POS branch, with a different prompt.
                        DialogResult d = (MessageBox.Show("POS Code Already Exist. Are you sure want to Update ?", "Update", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information));
                        if (d == DialogResult.OK)
                        {
                            string query553 = "update APOS_SaleInfo set POS_Description=@POS_Description,POS_Type=@POS_Type,Default_SettlementMode=@Default_SettlementMode,Bill_Printing=@Bill_Printing,Bill_Type=@Bill_Type,Copies=@Copies,Order_Printing=@Order_Printing,Order_Type=@Order_Type,Order_Copies=@Order_Copies,Cancel_Type=@Cancel_Type,Cancel_Copies=@Cancel_Copies,Cancel_Print=@Cancel_Print,Coupon_Type=@Coupon_Type,Coupon_Copies=@Coupon_Copies,Coupon_Print=@Coupon_Print,Wallet_Type=@Wallet_Type,Wallet_Copies=@Wallet_Copies,Wallet_Print=@Wallet_Print,DayEnd_Type=@DayEnd_Type,DayEnd_Copies=@DayEnd_Copies,DayEnd_Print=@DayEnd_Print,Hold_Type=@Hold_Type,Hold_Copies=@Hold_Copies,Hold_Print=@Hold_Print,SBS=@SBS,Other_Info=@Other_Info, LineFeed_Before=@LineFeed_Before,LineFeed_After=@LineFeed_After,Bill_Header=@Bill_Header,Bill_Footer=@Bill_Footer,OE_Header=@OE_Header,OE_Footer=@OE_Footer,ED=@ED,CouponSection=@CouponSection,Background_Image=@Background_Image,PrintImage=@PrintImage,SignImage=@SignImage,PrintSignImage=@PrintSignImage,PrintPaymentQR=@PrintPaymentQR,PrintTaxInfo=@PrintTaxInfo,Company_Name=@Company_Name,Company_Code=@Company_Code where POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(query553, con);
                            cmd.Parameters.AddWithValue("@POS_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Type", cmbType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Default_SettlementMode", cmbDSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Printing", check);
                            cmd.Parameters.AddWithValue("@Bill_Type", cmbBType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Copies", numericUpDown1.Value);
                            cmd.Parameters.AddWithValue("@Order_Printing", otcheck);
                            cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Order_Copies", numericorder.Value);
                            cmd.Parameters.AddWithValue("@Cancel_Type", cmbCType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cancel_Copies", numericCDown.Value);
                            cmd.Parameters.AddWithValue("@Cancel_Print", cp);
                            cmd.Parameters.AddWithValue("@Coupon_Type", cmbCouponType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Coupon_Copies", numericcoupon.Value);
                            cmd.Parameters.AddWithValue("@Coupon_Print", chkCouponPrint.Checked);
                            cmd.Parameters.AddWithValue("@Wallet_Type", cmbWalletType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Wallet_Copies", numericwallet.Value);
                            cmd.Parameters.AddWithValue("@Wallet_Print", chkWalletPrint.Checked);
                            cmd.Parameters.AddWithValue("@DayEnd_Type", cmbDayEndType.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayEnd_Copies", numericdecopies.Value);
                            cmd.Parameters.AddWithValue("@DayEnd_Print", chkDEPrint.Checked);
                            cmd.Parameters.AddWithValue("@Hold_Type", cmbHoldType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Hold_Copies", numerichold.Value);
                            cmd.Parameters.AddWithValue("@Hold_Print", chkHoldPrint.Checked);
                            cmd.Parameters.AddWithValue("@SBS", sbs);
                            cmd.Parameters.AddWithValue("@Other_Info", txtOtherInfo.Text.Trim());
                            cmd.Parameters.AddWithValue("@LineFeed_Before", txtLFBefore.Text.Trim());
                            cmd.Parameters.AddWithValue("@LineFeed_After", txtLFAfter.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Header", txtBILLHEADER.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Footer", txtBILLFOOTER.Text.Trim());
                            cmd.Parameters.AddWithValue("@OE_Header", txtOHEADER.Text.Trim());
                            cmd.Parameters.AddWithValue("@OE_Footer", txtOFOOTER.Text.Trim());
                            cmd.Parameters.AddWithValue("@ED", chkED.Checked);
                            cmd.Parameters.AddWithValue("@CouponSection", txtCOUPON.Text.Trim());
                            cmd.Parameters.AddWithValue("@PrintImage", chkPrintImage.Checked);
                            cmd.Parameters.AddWithValue("@PrintSignImage", chkSignImage.Checked);
                            cmd.Parameters.AddWithValue("@PrintPaymentQR", chkPrintPaymentQR.Checked);
                            cmd.Parameters.AddWithValue("@PrintTaxInfo", chkPrintTaxInfo.Checked);
                            cmd.Parameters.AddWithValue("@Company_Name", com_name);
                            cmd.Parameters.AddWithValue("@Company_Code", com_code);
                            cmd.Parameters.AddWithValue("@POS_Code", str);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            conv_BGPHOTO();
                            conv_SIGNPHOTO();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("POS Updated Successfully");
                            GETRESET();
                            // Refreshes the grid inline instead of calling BINDPOSINFO. The column
                            // names and bindings set earlier by BINDPOSINFO still apply.
                            string qu = "select POS_Code,POS_Description,POS_Type,Default_SettlementMode,Bill_Type,Copies,Bill_Printing from APOS_SaleInfo where Firm=@Firm";
                            da = new SqlDataAdapter(qu, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            dataGridView1.DataSource = dt;
                            // Cleared again so that no row looks selected after the refresh.
                            dataGridView1.ClearSelection();
                            cmbPOSCode.Focus();
                        }
                        if (d == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else if (checkd == false)
                    {
                        // Shown when the typed code is new but the firm already has a terminal and
                        // this machine may not create more.
                        MessageBox.Show("Sorry ! You can't create no more POS");
                    }
                }
                else
                {
                    // First terminal of the firm. No duplicate check is needed because the count
                    // was zero.
                    string query11 = "insert into APOS_SaleInfo(POS_Code,POS_Description,POS_Type,Default_SettlementMode,Bill_Printing,Bill_Type,Copies,SBS,Order_Printing,Order_Type,Order_Copies,Cancel_Type,Cancel_Copies,Cancel_Print,Coupon_Type,Coupon_Copies,Coupon_Print,Wallet_Type,Wallet_Copies,Wallet_Print,DayEnd_Type,DayEnd_Copies,DayEnd_Print,Hold_Type,Hold_Copies,Hold_Print,Other_Info,LineFeed_Before,LineFeed_After,Bill_Header,Bill_Footer,OE_Header,OE_Footer,ED,CouponSection,Background_Image,PrintImage,SignImage,PrintSignImage,PrintPaymentQR,PrintTaxInfo,Company_Name,Company_Code,Firm)values(@POS_Code,@POS_Description,@POS_Type,@Default_SettlementMode,@Bill_Printing,@Bill_Type,@Copies,@SBS,@Order_Printing,@Order_Type,@Order_Copies,@Cancel_Type,@Cancel_Copies,@Cancel_Print,@Coupon_Type,@Coupon_Copies,@Coupon_Print,@Wallet_Type,@Wallet_Copies,@Wallet_Print,@DayEnd_Type,@DayEnd_Copies,@DayEnd_Print,@Hold_Type,@Hold_Copies,@Hold_Print,@Other_Info,@LineFeed_Before,@LineFeed_After,@Bill_Header,@Bill_Footer,@OE_Header,@OE_Footer,@ED,@CouponSection,@Background_Image,@PrintImage,@SignImage,@PrintSignImage,@PrintPaymentQR,@PrintTaxInfo,@Company_Name,@Company_Code,@Firm)";
                    cmd = new SqlCommand(query11, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOSCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Description", txtDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Type", cmbType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Default_SettlementMode", cmbDSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Bill_Printing", check);
                    cmd.Parameters.AddWithValue("@Bill_Type", cmbBType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Copies", numericUpDown1.Value);
                    cmd.Parameters.AddWithValue("@SBS", sbs);
                    cmd.Parameters.AddWithValue("@LineFeed_Before", txtLFBefore.Text.Trim());
                    cmd.Parameters.AddWithValue("@LineFeed_After", txtLFAfter.Text.Trim());
                    cmd.Parameters.AddWithValue("@Bill_Header", txtBILLHEADER.Text.Trim());
                    cmd.Parameters.AddWithValue("@Bill_Footer", txtBILLFOOTER.Text.Trim());
                    cmd.Parameters.AddWithValue("@OE_Header", txtOHEADER.Text.Trim());
                    cmd.Parameters.AddWithValue("@OE_Footer", txtOFOOTER.Text.Trim());
                    cmd.Parameters.AddWithValue("@ED", chkED.Checked);
                    cmd.Parameters.AddWithValue("@CouponSection", txtCOUPON.Text.Trim());
                    cmd.Parameters.AddWithValue("@PrintImage", chkPrintImage.Checked);
                    cmd.Parameters.AddWithValue("@PrintSignImage", chkSignImage.Checked);
                    cmd.Parameters.AddWithValue("@PrintPaymentQR", chkPrintPaymentQR.Checked);
                    cmd.Parameters.AddWithValue("@PrintTaxInfo", chkPrintTaxInfo.Checked);
                    cmd.Parameters.AddWithValue("@Company_Name", com_name);
                    cmd.Parameters.AddWithValue("@Company_Code", com_code);
                    cmd.Parameters.AddWithValue("@Order_Printing", otcheck);
                    cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Order_Copies", numericorder.Value);
                    cmd.Parameters.AddWithValue("@Cancel_Type", cmbCType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cancel_Copies", numericCDown.Value);
                    cmd.Parameters.AddWithValue("@Cancel_Print", cp);
                    cmd.Parameters.AddWithValue("@Coupon_Type", cmbCouponType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Coupon_Copies", numericcoupon.Value);
                    cmd.Parameters.AddWithValue("@Coupon_Print", chkCouponPrint.Checked);
                    cmd.Parameters.AddWithValue("@Wallet_Type", cmbWalletType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Wallet_Copies", numericwallet.Value);
                    cmd.Parameters.AddWithValue("@Wallet_Print", chkWalletPrint.Checked);
                    cmd.Parameters.AddWithValue("@DayEnd_Type", cmbDayEndType.Text.Trim());
                    cmd.Parameters.AddWithValue("@DayEnd_Copies", numericdecopies.Value);
                    cmd.Parameters.AddWithValue("@DayEnd_Print", chkDEPrint.Checked);
                    cmd.Parameters.AddWithValue("@Hold_Type", cmbHoldType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Hold_Copies", numerichold.Value);
                    cmd.Parameters.AddWithValue("@Hold_Print", chkHoldPrint.Checked);
                    cmd.Parameters.AddWithValue("@Other_Info", txtOtherInfo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    conv_BGPHOTO();
                    conv_SIGNPHOTO();
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Same eight seed rows as in the multi-POS insert branch, with the same
                    // ordering and the same lack of a transaction.
                    SqlCommand cmd5 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('P','Payment','Ssn','000001',@Transaction_Location,'P','1',@Session,@Firm)", con);
                    addtransparams(cmd5);
                    SqlCommand cmd6 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('R','Receipt','Ssn','000001',@Transaction_Location,'R','1',@Session,@Firm)", con);
                    addtransparams(cmd6);
                    SqlCommand cmd7 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('V','Voucher','Ssn','000001',@Transaction_Location,'V','1',@Session,@Firm)", con);
                    addtransparams(cmd7);
                    SqlCommand cmd71 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('M','Membership','Ssn','000001',@Transaction_Location,'M','1',@Session,@Firm)", con);
                    addtransparams(cmd71);
                    SqlCommand cmd711 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('L','Loyality','Ssn','000001',@Transaction_Location,'L','1',@Session,@Firm)", con);
                    addtransparams(cmd711);
                    SqlCommand cmd72 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('AR','AR Receipt','Ssn','000001',@Transaction_Location,'AR','1',@Session,@Firm)", con);
                    addtransparams(cmd72);
                    SqlCommand cmd7x = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('AS','AS Receipt','Ssn','000001',@Transaction_Location,'AS','1',@Session,@Firm)", con);
                    addtransparams(cmd7x);
                    SqlCommand cmd73 = new SqlCommand("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)values('BM','Bill Modify','Ssn','000001',@Transaction_Location,'BM','1',@Session,@Firm)", con);
                    addtransparams(cmd73);
                    con.Open();
                    cmd5.ExecuteNonQuery();
                    cmd6.ExecuteNonQuery();
                    cmd7.ExecuteNonQuery();
                    cmd71.ExecuteNonQuery();
                    cmd711.ExecuteNonQuery();
                    cmd72.ExecuteNonQuery();
                    cmd7x.ExecuteNonQuery();
                    cmd73.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("POS Created Successfully");
                    GETRESET();
                    BINDPOSINFO();
                    cmbPOSCode.Focus();
                }
                
                 
            }             
                catch (System.Data.SqlClient.SqlException ex)
                {                  
                   // SQL and other errors share one caption. A failure after the main insert
                   // leaves whatever already ran in the database.
                   System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40043", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }     
                catch (Exception ex)
                {                 
                   System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "RunTime Error 40043", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    con.Close();
                }
          }
        /// <summary>
        /// Allows only digits and control keys such as Backspace. Together with MaxLength 2, typed
        /// values range from empty to "99".
        /// </summary>
        private void txtLFBefore_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only rule as the line-feed-before box.
        /// </summary>
        private void txtLFAfter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// CLOSE button. Confirms before closing, like the toolbar button and Escape.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult d = (MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information));
            if (d == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Stores the six summary values of the first selected cell's row. After
        /// DataBindingComplete clears the selection the loop finds nothing, and the cell fields
        /// keep their earlier values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell selectedCell = null;
            foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
            {
                selectedCell = cell;
                break;
            }
            if (selectedCell != null)
            {
                DataGridViewRow row = selectedCell.OwningRow;
                // A NULL column is DBNull here, and its ToString gives "".
                cell1 = row.Cells["POS_Code"].Value.ToString();
                cell2 = row.Cells["POS_Description"].Value.ToString();
                cell3 = row.Cells["POS_Type"].Value.ToString();
                cell4 = row.Cells["Default_SettlementMode"].Value.ToString();
                cell5 = row.Cells["Bill_Type"].Value.ToString();
                cell6 = row.Cells["Copies"].Value.ToString();
            }
        }

        /// <summary>
        /// Relies on SelectionChanged having already stored the clicked row's code in cell1.
        /// Setting the text then raises TextChanged, which loads the full record.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            cmbPOSCode.Text = cell1;
        }

        /// <summary>
        /// Shared focus highlight for every ComboBox wired in the constructor.
        /// </summary>
        private void cmbPOSCode_Enter(object sender, EventArgs e)
        {
            ((System.Windows.Forms.ComboBox)sender).BackColor = Color.RoyalBlue;
            ((System.Windows.Forms.ComboBox)sender).ForeColor = Color.White;
        }

        /// <summary>
        /// Always restores white on black, even for cmbPOSCode, which starts as white text on royal
        /// blue. After its first focus change it stays white.
        /// </summary>
        private void cmbPOSCode_Leave(object sender, EventArgs e)
        {
            ((System.Windows.Forms.ComboBox)sender).BackColor = Color.White;
            ((System.Windows.Forms.ComboBox)sender).ForeColor = Color.Black;
        }

        /// <summary>
        /// Focus highlight shared by the description and both line-feed boxes.
        /// </summary>
        private void txtDescription_Enter(object sender, EventArgs e)
        {
            ((System.Windows.Forms.TextBox)sender).BackColor = Color.RoyalBlue;
            ((System.Windows.Forms.TextBox)sender).ForeColor = Color.White;
        }

        /// <summary>
        /// Restores white on black for those TextBox controls.
        /// </summary>
        private void txtDescription_Leave(object sender, EventArgs e)
        {
            ((System.Windows.Forms.TextBox)sender).BackColor = Color.White;
            ((System.Windows.Forms.TextBox)sender).ForeColor = Color.Black;
        }

        /// <summary>
        /// Focus highlight for numericUpDown1 and the six other copy counters.
        /// </summary>
        private void numericUpDown1_Enter(object sender, EventArgs e)
        {
            ((System.Windows.Forms.NumericUpDown)sender).BackColor = Color.RoyalBlue;
            ((System.Windows.Forms.NumericUpDown)sender).ForeColor = Color.White;
        }

        /// <summary>
        /// Restores white on black for the copy counters.
        /// </summary>
        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            ((System.Windows.Forms.NumericUpDown)sender).BackColor = Color.White;
            ((System.Windows.Forms.NumericUpDown)sender).ForeColor = Color.Black;
        }

        /// <summary>
        /// Focus highlight for checkBox1 and the eight print checkboxes wired in the constructor.
        /// </summary>
        private void checkBox1_Enter(object sender, EventArgs e)
        {
            ((System.Windows.Forms.CheckBox)sender).BackColor = Color.RoyalBlue;
            ((System.Windows.Forms.CheckBox)sender).ForeColor = Color.White;
        }

        /// <summary>
        /// Restores white on black for those checkboxes.
        /// </summary>
        private void checkBox1_Leave(object sender, EventArgs e)
        {
            ((CheckBox)sender).BackColor = Color.White;
            ((CheckBox)sender).ForeColor = Color.Black;
        }
        /// <summary>
        /// Hides the empty-code tooltip as soon as the user types in the box.
        /// </summary>
        private void cmbPOSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbPOSCode);
        }

        /// <summary>
        /// Leaves no row selected after every bind, so SelectionChanged sees no cells until the
        /// user clicks.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridView1.ClearSelection();
        }

        /// <summary>
        /// Hides the empty-description tooltip on typing.
        /// </summary>
        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtDescription);
        }

        /// <summary>
        /// Marking every key as handled blocks typing, so the POS type can only be one of the two
        /// list entries, stored as its whole text, e.g. "T - Self Service".
        /// </summary>
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbType);
            e.Handled = true;
        }

        /// <summary>
        /// Runs on every change of the code text, including each keystroke, programmatic sets and
        /// GETRESET. Each change runs one exact-match query on the trimmed code. A match loads all
        /// fields; no match clears every field except the code itself.
        /// </summary>
        private void cmbPOSCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //Populate the current POS information
                string query3 = "select POS_Description,POS_Type,Default_SettlementMode,LineFeed_Before,LineFeed_After,Bill_Type,Bill_Printing,Copies,SBS,Order_Printing,Order_Type,Order_Copies,Cancel_Type,Cancel_Copies,Cancel_Print,Coupon_Type,Coupon_Copies,Coupon_Print,Wallet_Type,Wallet_Copies,Wallet_Print,DayEnd_Type,DayEnd_Copies,DayEnd_Print,Hold_Type,Hold_Copies,Hold_Print,Other_Info,Bill_Header,Bill_Footer,OE_Header,OE_Footer,CouponSection,Background_Image,PrintImage,SignImage,PrintSignImage,PrintPaymentQR,PrintTaxInfo,ED from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm ";
                da = new SqlDataAdapter(query3, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    // The row is read from the table just filled; with the POS_Code and Firm
                    // filter, only its first row is used.
                    txtDescription.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["POS_Description"].ToString();
                    cmbType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["POS_Type"].ToString();
                    cmbDSMode.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Default_SettlementMode"].ToString();
                    txtLFBefore.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["LineFeed_Before"].ToString();
                    txtLFAfter.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["LineFeed_After"].ToString();
                    txtBILLHEADER.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Header"].ToString();
                    txtBILLFOOTER.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Footer"].ToString();
                    txtOHEADER.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["OE_Header"].ToString();
                    txtOFOOTER.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["OE_Footer"].ToString();
                    txtCOUPON.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["CouponSection"].ToString();
                    txtOtherInfo.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Other_Info"].ToString();
                    cmbOType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Order_Type"].ToString();
                    cmbBType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();
                    // Convert.ToInt32 throws on "" (a NULL column). The NumericUpDown throws when
                    // the value is outside 1 to 100, its designer minimum and default maximum;
                    // stored copies of 0 or 150 would do that. Either error lands in the generic
                    // catch, and the fields after it stay as they were.
                    numericorder.Value = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Order_Copies"].ToString());
                    numericUpDown1.Value = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Copies"].ToString());
                    cmbCouponType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Type"].ToString();
                    numericcoupon.Value = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Copies"].ToString());
                    // Convert.ToBoolean on a NULL (DBNull) column throws. These flags are expected
                    // as booleans, matching how btnOk_Click writes them.
                    chkCouponPrint.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Print"]);
                    cmbWalletType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Wallet_Type"].ToString();
                    numericwallet.Value = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Wallet_Copies"].ToString());
                    chkWalletPrint.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["Wallet_Print"]);
                    cmbDayEndType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Type"].ToString();
                    numericdecopies.Value = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Copies"].ToString());
                    chkDEPrint.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Print"]);
                    cmbHoldType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Hold_Type"].ToString();
                    numerichold.Value = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Hold_Copies"].ToString());
                    chkHoldPrint.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["Hold_Print"]);

                    string str = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Printing"].ToString();
                    string str12 = ds.Tables["APOS_SaleInfo"].Rows[0]["Order_Printing"].ToString();
                    sbs = ds.Tables["APOS_SaleInfo"].Rows[0]["SBS"].ToString();
                    // Text flags count as checked only when they are exactly "Y".
                    checkBox1.Checked = str.Equals("Y") ? true : false;
                    chkOE.Checked = str12.Equals("Y") ? true : false;
                    checkSBS.Checked = sbs.Equals("Y") ? true : false;
                    cmbCType.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Cancel_Type"].ToString();
                    numericCDown.Value = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Cancel_Copies"].ToString());
                    // Cancel_Print is stored as "Y"/"N", like Bill_Printing, so the same text
                    // comparison applies.
                    chkCP.Checked = ds.Tables["APOS_SaleInfo"].Rows[0]["Cancel_Print"].ToString().Equals("Y") == true ? true : false;
                    // Cleared first, so a record without a stored image does not show the previous
                    // record's image.
                    btnImage.Image = null;
                    if (ds.Tables["APOS_SaleInfo"].Rows[0]["Background_Image"] != System.DBNull.Value)
                    {
                        photo_aray = (Byte[])ds.Tables["APOS_SaleInfo"].Rows[0]["Background_Image"];
                        // The stream stays in a field because the image reads from it for as long
                        // as it is shown.
                        msphoto = new System.IO.MemoryStream(photo_aray);
                        btnImage.Image = System.Drawing.Image.FromStream(msphoto);
                    }
                    chkPrintImage.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["PrintImage"]);
                    btnSignImage.Image = null;
                    if (ds.Tables["APOS_SaleInfo"].Rows[0]["SignImage"] != System.DBNull.Value)
                    {
                        sign_aray = (Byte[])ds.Tables["APOS_SaleInfo"].Rows[0]["SignImage"];
                        mssign = new System.IO.MemoryStream(sign_aray);
                        btnSignImage.Image = System.Drawing.Image.FromStream(mssign);
                    }
                    chkSignImage.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["PrintSignImage"]);
                    chkPrintPaymentQR.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["PrintPaymentQR"]);
                    chkPrintTaxInfo.Checked = Convert.ToBoolean(ds.Tables["APOS_SaleInfo"].Rows[0]["PrintTaxInfo"]);
                    // Compared with the text "True" because ToString of a bit column yields "True"
                    // or "False".
                    chkED.Checked = ds.Tables["APOS_SaleInfo"].Rows[0]["ED"].ToString().Equals("True") == true ? true : false;
                }
                else
                {
                    // No matching row, for example while a new code is being typed. The clearing
                    // resets copy counters to 1 and leaves cmbPOSCode's own text alone, so typing
                    // can go on.
                    txtDescription.Text = "";
                    cmbType.SelectedIndex = -1;
                    cmbDSMode.SelectedIndex = -1;
                    txtLFBefore.Text = "";
                    txtLFAfter.Text = "";
                    txtBILLHEADER.Text = "";
                    txtBILLFOOTER.Text = "";
                    txtOHEADER.Text = "";
                    txtOFOOTER.Text = "";
                    btnImage.Image = null;
                    btnSignImage.Image = null;
                    cmbBType.Text = "";
                    checkBox1.Checked = false;
                    numericUpDown1.Value = 1;
                    numericorder.Value = 1;
                    chkOE.Checked = false;
                    cmbCType.Text = "";
                    chkCP.Checked = false;
                    chkED.Checked = false;
                    cmbCouponType.Text = "";
                    numericcoupon.Value = 1;
                    chkCouponPrint.Checked = false;
                    cmbWalletType.Text = "";
                    numericwallet.Value = 1;
                    chkWalletPrint.Checked = false;
                    cmbDayEndType.Text = "";
                    numericdecopies.Value = 1;
                    chkDEPrint.Checked = false;
                    cmbHoldType.Text = "";
                    numerichold.Value = 1;
                    chkHoldPrint.Checked = false;
                    cmbOType.Text = "";
                    txtOtherInfo.Text = "";
                    txtCOUPON.Text = "";
                    chkPrintImage.Checked = false;
                    chkSignImage.Checked = false;
                    chkPrintPaymentQR.Checked = false;
                    chkPrintTaxInfo.Checked = false;
                }
                // The return still runs finally, which closes the connection.
                return;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Separate captions tell a database error apart from a conversion or range error
                // raised while filling the controls.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error 1273", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error 1277", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Fill manages the connection itself; this Close is a no-op unless it was left
                // open.
                con.Close();
            }
           
        }

        /// <summary>
        /// RESET button; see GETRESET.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            GETRESET();

        }
        /// <summary>
        /// Puts the form back to a blank new-record state. Setting cmbPOSCode.Text first raises
        /// TextChanged, which already clears most fields; the lines after it set them explicitly
        /// anyway. Copy counters go to 1, their minimum.
        /// </summary>
        private void GETRESET()
        {
            cmbPOSCode.Text = "";
            txtDescription.Text = "";
            cmbType.SelectedIndex = -1;
            cmbDSMode.SelectedIndex = -1;
            txtLFBefore.Text = "";
            txtLFAfter.Text = "";
            txtBILLHEADER.Text = "";
            txtBILLFOOTER.Text = "";
            txtOHEADER.Text = "";
            txtOFOOTER.Text = "";
            btnImage.Image = null;
            btnSignImage.Image = null;
            cmbBType.Text = "";
            checkBox1.Checked = false;
            numericUpDown1.Value = 1;
            numericorder.Value = 1;
            chkOE.Checked = false;
            cmbCType.Text = "";
            chkCP.Checked = false;
            chkED.Checked = false;
            cmbCouponType.Text = "";
            numericcoupon.Value = 1;
            chkCouponPrint.Checked = false;
            cmbWalletType.Text = "";
            numericwallet.Value = 1;
            chkWalletPrint.Checked = false;
            cmbDayEndType.Text = "";
            numericdecopies.Value = 1;
            chkDEPrint.Checked = false;
            cmbHoldType.Text = "";
            numerichold.Value = 1;
            chkHoldPrint.Checked = false;
            cmbOType.Text = "";
            txtOtherInfo.Text = "";
            txtCOUPON.Text = "";
            chkPrintImage.Checked = false;
            chkSignImage.Checked = false;
            chkPrintPaymentQR.Checked = false;
            chkPrintTaxInfo.Checked = false;
            cmbPOSCode.Focus();

        }

        /// <summary>
        /// Blocks typed input, so the settlement mode comes only from the list loaded in Load.
        /// </summary>
        private void cmbDSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same typing block for the bill type, which then also names the report opened by
        /// btnbilledit.
        /// </summary>
        private void cmbBType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hides the POS-type tooltip when the user clicks into the list.
        /// </summary>
        private void cmbType_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbType);
        }

        /// <summary>
        /// Toolbar "New" button; starts a blank record through GETRESET.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Hands firm and session to the new form through the delegate bound to its FSDATA method,
        /// then shows it without blocking this form.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            POSRForm p = new POSRForm();
            delPASSFS ds = p.FSDATA;
            ds(firm, session);
            p.Show();
        }

        /// <summary>
        /// Signature used to pass firm and session to the report form.
        /// </summary>
        public delegate void delPASSFS(string fm, string ssn);

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control. Enter moves to the next
        /// tab stop, and SuppressKeyPress keeps the key from reaching the control. Escape asks
        /// before closing. F1 triggers the Make Default button, as its caption says.
        /// </summary>
        private void PointofSale_Information_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult d = (MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information));
                if (d == DialogResult.OK)
                {
                    this.Close();
                }
                if (d == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {

                btnMAKEDEFAULT.PerformClick();
            }
        }

        /// <summary>
        /// Opens the English help document from a fixed install path through Help.ShowHelp.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Soft Co\ESC -" +
                                 @" HYPER RETAIL\English Help\Point of Sale English.docx");
        }

        /// <summary>
        /// Same as the English help item, but opens the Hindi document.
        /// </summary>
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Soft Co\ESC -" +
                                 @" HYPER RETAIL\Hindi Help\Point of Sale.docx");
        }

        /// <summary>
        /// Starts a fixed external report-design executable on the .rpt file named after the
        /// selected bill type, e.g. bill type "A4" opens "A4.rpt" in the fixed reports folder.
        /// Nothing runs while the type is blank. Reachable only when the Edit Invoice flag made the
        /// button visible.
        /// </summary>
        private void btnbilledit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbBType.Text.Trim()))
            {
                Process.Start(@"C:\Program Files (x86)\Business Objects\Crystal Reports 11.5\crw32.exe", @"C:\HYPERRTLREPORTS\" + cmbBType.Text.Trim() + ".rpt");
            }
        }

        /// <summary>
        /// Same launch for the order type's report file.
        /// </summary>
        private void btnorderedit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbOType.Text.Trim()))
            {
                Process.Start(@"C:\Program Files (x86)\Business Objects\Crystal Reports 11.5\crw32.exe", @"C:\HYPERRTLREPORTS\" + cmbOType.Text.Trim() + ".rpt");
            }
        }

        /// <summary>
        /// Same launch for the coupon type's report file.
        /// </summary>
        private void btncoupnedit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbCouponType.Text.Trim()))
            {
                Process.Start(@"C:\Program Files (x86)\Business Objects\Crystal Reports 11.5\crw32.exe", @"C:\HYPERRTLREPORTS\" + cmbCouponType.Text.Trim() + ".rpt");
            }
        }

        /// <summary>
        /// Same launch for the cancel type's report file.
        /// </summary>
        private void btncanceledit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbCType.Text.Trim()))
            {
                Process.Start(@"C:\Program Files (x86)\Business Objects\Crystal Reports 11.5\crw32.exe", @"C:\HYPERRTLREPORTS\" + cmbCType.Text.Trim() + ".rpt");
            }
        }

        /// <summary>
        /// Same launch for the wallet type's report file.
        /// </summary>
        private void btnwalletedit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbWalletType.Text.Trim()))
            {
                Process.Start(@"C:\Program Files (x86)\Business Objects\Crystal Reports 11.5\crw32.exe", @"C:\HYPERRTLREPORTS\" + cmbWalletType.Text.Trim() + ".rpt");
            }
        }

        /// <summary>
        /// Same launch for the day-end type's report file.
        /// </summary>
        private void btndeedit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbDayEndType.Text.Trim()))
            {
                Process.Start(@"C:\Program Files (x86)\Business Objects\Crystal Reports 11.5\crw32.exe", @"C:\HYPERRTLREPORTS\" + cmbDayEndType.Text.Trim() + ".rpt");
            }
        }

        /// <summary>
        /// Same launch for the hold type's report file.
        /// </summary>
        private void btnholdedit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbHoldType.Text.Trim()))
            {
                Process.Start(@"C:\Program Files (x86)\Business Objects\Crystal Reports 11.5\crw32.exe", @"C:\HYPERRTLREPORTS\" + cmbHoldType.Text.Trim() + ".rpt");
            }
        }

        /// <summary>
        /// Keeps exactly one default terminal per firm by deleting the firm's APOS_DefaultPOS rows,
        /// then inserting the typed code. Any non-blank text is stored, whether or not a matching
        /// APOS_SaleInfo row exists.
        /// </summary>
        private void btnMAKEDEFAULT_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbPOSCode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("POS Code Shouldn't Empty", cmbPOSCode);
                    cmbPOSCode.Focus();
                }
                else
                {
                    // Delete and insert are separate statements with no transaction. If the insert
                    // fails, the firm is left without a default.
                    string query1 = "delete from APOS_DefaultPOS where Firm=@Firm";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    string query11 = "insert into APOS_DefaultPOS(POS_Code,Firm)values(@POS_Code,@Firm)";
                    cmd = new SqlCommand(query11, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOSCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("DEFAULT POS SET SUCCESSFULLY");
                }
            }
            catch (Exception ex)
            {
                // Any failure, database or other, shows just the exception message.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
