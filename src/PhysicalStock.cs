/*
 * Records physical stock counts for one location and firm, then writes them back to the stock
 * tables. On load it reads the session and firm from the owning login form's title, reads feature
 * flags through the ATTRIBUTESRECORD procedure, fills the location list, sets code autocompletion
 * and loads categories. In Item mode the user types a code; leaving the box resolves it to an item
 * and fills the entry panel, and Add copies the panel into the grid. Category and All modes fill
 * the grid straight from APOS_PurchaseMaster instead. OK inserts every grid row into
 * APOS_Physical_Stock and then triggers the two post buttons. Every handler shares one connection
 * and the fields firm, defloc and defpos, so Load must run before anything queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using POS.CLASS;
namespace POS
{
    public partial class PhysicalStock : Form
    {
        /// <summary>
        /// The one connection used by every handler. Each handler opens it just around its own
        /// commands and closes it in a finally block, so each handler expects it closed on entry;
        /// Open on an already open connection throws InvalidOperationException.
        /// </summary>
        private SqlConnection con = new SqlConnection(); 
        /// <summary>
        /// Used only in the constructor, where its CreateConnection supplies the connection string
        /// copied into con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Scratch adapter, command and data set that nearly every method reassigns for its own
        /// query, so none of them carries a value from one handler to the next.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        /// <summary>
        /// Holds the location-to-POS lookup made in cmbPOS_TextChanged.
        /// </summary>
        DataSet dsPOS;
        /// <summary>
        /// Holds the UOM and QOH lookup made in PassValue.
        /// </summary>
        DataSet dsITEM;
        /// <summary>
        /// POS code for the selected location, set in cmbPOS_TextChanged. It filters the item
        /// master MRP update in btnPPQoh_Click and is passed to the MRP picker. It stays empty if
        /// no lookup has returned a row.
        /// </summary>
        public string defpos = "";
        /// <summary>
        /// Help caption that pictureBox3_Click passes to the help list form.
        /// </summary>
        public string str;
        DataTable dt;
        /// <summary>
        /// Value of the Active column of the "Same MRP" attribute, kept as text; only the exact
        /// string "True" selects the first branch of btnPPM_Click.
        /// </summary>
        public string samemrp="False";
        /// <summary>
        /// "Search Short Code" attribute flag. When it is "True", txtCode suggests short codes;
        /// otherwise it suggests item descriptions.
        /// </summary>
        public string scc = "False";
        /// <summary>
        /// "Def Loc POS" attribute flag. When it is "True", defpos is looked up per location;
        /// otherwise the firm's default POS is used. It is read in Load before the location list is
        /// bound, because binding runs cmbPOS_TextChanged, which reads it.
        /// </summary>
        public string dlcpos = "False";
        /// <summary>
        /// Item code of the grid row that btnAdd_Click matched; it is compared with the typed code
        /// to decide whether to offer an update.
        /// </summary>
        public string code;
        public string qoh1;
        /// <summary>
        /// Free quantity plus physical quantity, as text, computed per row in btnPPQoh_Click and
        /// written to FQOH.
        /// </summary>
        public string tfqty;
        /// <summary>
        /// Read from the SP/PHYSTOCKTYPE key of SETTING.ini on load; "A" stays only until that read
        /// replaces it.
        /// </summary>
        public string phystocktype = "A";
        /// <summary>
        /// Set through LevelDATA. In Load the value "L" locks the location list, so LevelDATA must
        /// be called before the form loads for that lock to apply.
        /// </summary>
        public string userlevel;
        /// <summary>
        /// Folder that holds SETTING.ini.
        /// </summary>
        public string reportpath = "";
        /// <summary>
        /// Current location text, refreshed whenever the location list text changes. It is stored
        /// as POS_Code in each inserted physical stock row and is passed to the MRP picker.
        /// </summary>
        public string defloc;
        public string getposcode;
        /// <summary>
        /// Caption passed to the MRP picker as its text argument.
        /// </summary>
        public string ratetext;
        /// <summary>
        /// Session text such as "7-8", parsed from the owner's title in Load and written with each
        /// physical stock row.
        /// </summary>
        public string session;
        /// <summary>
        /// Firm name parsed from the owner's title. Almost every query filters on it, so it must be
        /// set by Load before any lookup runs.
        /// </summary>
        public string firm;
        /// <summary>
        /// Wall-clock time as HH:mm:ss, taken once per OK, so every row saved in one batch carries
        /// the same time.
        /// </summary>
        public string time;
        /// <summary>
        /// Machine name, used as a key when reading per-machine attributes.
        /// </summary>
        public string mname;
        /// <summary>
        /// Free_Qty of the current row in btnPPQoh_Click, clamped to zero when negative.
        /// </summary>
        public double fqty;
        public int count;
        public int qoh;
        /// <summary>
        /// One tooltip shared by the validation messages in btnAdd_Click; the key press and click
        /// handlers of the flagged controls hide it again.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Signature used to call ListofUser.TXTData with the help caption and the location list.
        /// </summary>
        public delegate void delPassData(string str, ComboBox pos);
        /// <summary>
        /// Signature used to call MRPLIST.DATA with the code box, POS code, location, firm, session
        /// and caption.
        /// </summary>
        public delegate void delPassMRP(TextBox code, string pcode, string loc, string fm, string ssn, string text);
        /// <summary>
        /// Builds the connection from the DataLAccess connection string before the controls are
        /// created. The connection is not opened here; each handler opens it on demand.
        /// </summary>
        public PhysicalStock()
        {

            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();

        }
        /// <summary>
        /// Public entry through which another form pushes a chosen item code and description into
        /// the entry panel, then fills Unit and QOH from the purchase table for the current
        /// location and firm.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            // Assigning the code first matters. It fires txtCode_TextChanged, which clears the
            // description when the code is not an item code at this location, so the description
            // is assigned after it and survives.
            txtCode.Text = code;
            txtIDesc.Text = desc;
            
            try
            {
                String str = "select UOM,QOH from APOS_Purchase_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code",txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location",cmbPOS.Text.Trim());
                // firm must already be set by Load, or the lookup matches no firm.
                da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
                dsITEM = new DataSet();
                // The adapter opens and closes the connection itself when it is closed, so no
                // explicit Open is needed here. The result table is named APOS_Item_Master even
                // though the query reads the purchase table.
                da.Fill(dsITEM,"APOS_Item_Master");
                // With no matching row, Unit and QOH keep whatever they held before.
                if (dsITEM.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    txtUnit.Text = dsITEM.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();
                    txtQOH.Text = dsITEM.Tables["APOS_Item_Master"].Rows[0]["QOH"].ToString();
                    
                }
            }
            catch (SqlException ex)
            {
                // Database and other errors are swallowed: the message text is built and
                // discarded, so a failed lookup shows nothing and leaves the fields unchanged.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Closing in finally keeps the rule that con is closed when a handler ends.
                con.Close();
            }
            
        }

        /// <summary>
        /// Lets another form set the MRP box, for example after a price has been picked.
        /// </summary>
        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }
        /// <summary>
        /// Stores only the level; userid is not kept.
        /// </summary>
        public void LevelDATA(String level,String userid)
        {
            userlevel = level;
        }
 

        /// <summary>
        /// Loads settings and lists in a fixed order: parse session and firm, read the INI type and
        /// the default-location flag, bind locations, read the short-code flag and set
        /// autocompletion, load categories, read the same-MRP flag, then select Item mode. Any
        /// database error stops the remaining steps and is shown as Error 181; other errors show as
        /// Error 185.
        /// </summary>
        private void Physical_Stock_Load(object sender, EventArgs e)
        {
            // This cast sits outside the try, so an owner of another form type throws
            // InvalidCastException out of Load. A null owner casts to null and fails on Owner.Text
            // inside the try instead.
            Login owner = (Login)Owner;
            // The category picker is hidden until Category or All mode is chosen.
            cmbCategory.Visible = false;
            label4.Visible = false;
            txtSNo.Text = "1";
            try
            {
                String ownerText = Owner.Text;
                // Keeps the title from the second character of the first "--". Example: for
                // "POS--7-8 ->FIRM1 -@-", Result is "-7-8 ->FIRM1 -@-". If "--" is missing,
                // IndexOf gives -1, so the whole title is used.
                string Result = ownerText.Substring(ownerText.IndexOf("--") + 1);
                Regex r = new Regex(@"(\d+)[-](\d+)");
                // Takes the first run of digits, hyphen, digits; in the example session becomes
                // "7-8". With no match, Value is an empty string.
                Match m = r.Match(Result);
                session = m.Value;
                String pattern = "->(.*?)-@-";
                // Captures the text between "->" and "-@-" in the full title; in the example group
                // 1 is "FIRM1 ", trimmed to "FIRM1". With no match the group is empty, so firm
                // becomes an empty string.
                Match g = Regex.Match(ownerText, pattern);
                firm = g.Groups[1].Value.Trim();
                mname = System.Environment.MachineName;
                reportpath = @"C:\ZENTETRA\";
                IniFile objiniFile = new IniFile(reportpath + "SETTING.ini");
                // Reads the SP section key PHYSTOCKTYPE from SETTING.ini in the folder above.
                phystocktype = objiniFile.IniReadValue("SP", "PHYSTOCKTYPE");

                // ATTRIBUTESRECORD is called with an attribute name, the machine name and the
                // firm. The first row's Active column becomes the flag, and "False" is used when
                // no row comes back.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes","Def Loc POS");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    dlcpos = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    dlcpos = "False";
                }
                // Level "L" users cannot change location, so they stay on the default chosen
                // below.
                if (userlevel == "L")
                {
                    cmbPOS.Enabled = false;
                }
                // The location list is built only when the firm has a default location. If no row
                // has Default_Set 'True', the list stays unbound and defloc stays empty.
                String _str = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(_str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    // Non-default locations are fetched separately so they can be appended after
                    // the default, which keeps the default at index 0.
                    String _str2 = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    da = new SqlDataAdapter(_str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ds2 = new DataSet();
                    con.Open();
                    da.Fill(ds2, "APOS_DefaultLocation");
                    con.Close();
                    // Merge appends the non-default rows under the same Location column, so the
                    // list order is the default first, then the others.
                    ds.Tables[0].Merge(ds2.Tables[0]);
                    // A display copy of each location is added and bound as DisplayMember below.
                    ds.Tables[0].Columns.Add("All Location", typeof(String));
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        dr["All Location"] = dr["Location"].ToString();
                    }
                    foreach (DataRow dr1 in ds.Tables[0].Rows)
                    {
                        if (dr1["All Location"].ToString() == "")
                        {
                            dr1["All Location"] = dr1["Location"].ToString();
                        }
                    }
                    // Binding and choosing index 0 changes the list text, which runs
                    // cmbPOS_TextChanged and sets defloc and defpos for the default location.
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "All Location";
                    cmbPOS.SelectedIndex = 0;
                }
               

                // Captured after the selection so it holds the default location, or an empty
                // string if none was bound.
                defloc = cmbPOS.Text.Trim();
                ratetext = "Physical Stock";
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes","Search Short Code");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    scc = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    scc = "False";
                }
                // Autocompletion offers distinct short codes when the short-code flag is on;
                // otherwise it offers descriptions from the purchase table. txtCode_Leave accepts
                // either, plus item codes and barcodes.
                if (scc == "True")
                {
                    AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                    String sc = "select distinct Short_Code from APOS_Item_Master where Firm=@Firm";
                    da = new SqlDataAdapter(sc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        col.Add(dt.Rows[i][0].ToString());
                    }
                    // Suggest mode lists matches in a drop-down without completing the text
                    // inline.
                    txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCode.AutoCompleteCustomSource = col;
                }
                else
                {
                    AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                    String sc = "select Item_Description from APOS_PurchaseMaster where Firm=@Firm";
                    da = new SqlDataAdapter(sc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        col.Add(dt.Rows[i][0].ToString());
                    }
                    txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtCode.AutoCompleteCustomSource = col;
                }
                // Categories are read without a firm filter, so the picker lists every category
                // row in the table.
                String str5 = "Select Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(str5, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbCategory.DisplayMember = "Item_Description";
                    // -1 leaves no category selected and the text empty until the user picks one.
                    cmbCategory.SelectedIndex = -1;
                }
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name",mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    samemrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else {
                    samemrp = "False";
                }
                    // "Item" is one of the list entries, so assigning it as text selects index 0.
                    // That runs cmbSCode_SelectedIndexChanged, which shows the entry panel and
                    // resets the serial to 1.
                    cmbSCode.Text = "Item";
                // Starts the keyboard flow on the location list.
                this.ActiveControl = cmbPOS;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 181", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 185", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blocks moving the window. WM_SYSCOMMAND (0x112) with SC_MOVE is dropped before the base
        /// procedure sees it; the low four bits of WParam are masked off as the Win32 documentation
        /// requires. Every other message is passed on unchanged.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            int SC_MOVE = 0XF010;

            switch (message.Msg)
            {
                case 0X112:
                    if ((message.WParam.ToInt32() & 0XFFF0) == SC_MOVE)
                    {
                        return;
                    }
                    break;
            }
            base.WndProc(ref message);
        }
        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?","Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Information)==DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Validates the entry panel and then adds or updates one grid row in Item mode. The mode
        /// must be chosen and both levels filled; the code must exist in the purchase table for the
        /// selected location and firm. Database errors show as Error 359 and others as Error 363.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int index = -1;
                // Raw text of the code box, compared with each grid row's code cell to find an
                // existing entry.
                String str = txtCode.Text;   
                // "--Select--" is only the designer's initial text; Load normally replaces it with
                // "Item".
                if (cmbSCode.Text.Trim().Equals("--Select--"))
                {
                    tooltip.ToolTipTitle = "Please Select";
                    tooltip.Show("Please Select Code",cmbSCode);
                    cmbSCode.Focus();
                }
                else if (string.IsNullOrEmpty(txtMINLEVEL.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Min. Level Shouldn't Empty", txtMINLEVEL);
                    txtMINLEVEL.Focus();
                }
                else if (string.IsNullOrEmpty(txtMAXLEVEL.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Max. Level Shouldn't Empty", txtMAXLEVEL);
                    txtMAXLEVEL.Focus();
                }
                else 
                {
                    // Existence check for the typed code at this location and firm. Closing the
                    // connection also closes the reader, and HasRows has already been read into
                    // the flag by then.
                    con.Open();
                    string str1 = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(str1,con);
                    cmd.Parameters.AddWithValue("@Item_Code",txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location",cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm",firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    bool itemCodeExists = dr != null && dr.HasRows;
                    con.Close();
                    if (itemCodeExists == true)
                    {
                        // Grid rows are added only in Item mode; Category and All fill the grid by
                        // binding instead.
                        if (cmbSCode.SelectedIndex == 0)
                        {
                            // Scans every row, so index ends on the last row whose code equals the
                            // typed text. A row with a null code cell throws, and the error shows
                            // as Error 363.
                            foreach (DataGridViewRow row in dgvPHYSTOCK.Rows)
                            {
                                if (row.Cells[1].Value.ToString().Equals(str))
                                {
                                    index = row.Index;
                                    code = dgvPHYSTOCK.Rows[index].Cells[1].Value.ToString();
                                }
                            }
                            // No row has this code, so a new row is appended and filled in grid
                            // column order: serial, code, description, unit, MRP, QOH, physical
                            // QOH, date text, min, max, rack, column, box.
                            if (index == -1)
                            {
                                int n = 0;
                                dgvPHYSTOCK.Rows.Add();
                                n = dgvPHYSTOCK.Rows.Count - 1;
                                dgvPHYSTOCK[0, n].Value = txtSNo.Text.Trim();
                                dgvPHYSTOCK[1, n].Value = txtCode.Text.Trim();
                                dgvPHYSTOCK[2, n].Value = txtIDesc.Text.Trim();
                                dgvPHYSTOCK[3, n].Value = txtUnit.Text.Trim();
                                dgvPHYSTOCK[4, n].Value = txtMRP.Text.Trim();
                                dgvPHYSTOCK[5, n].Value = txtQOH.Text.Trim();
                                dgvPHYSTOCK[6, n].Value = numericUpDown2.Value.ToString();
                                dgvPHYSTOCK[7, n].Value = dateTimePicker1.Text;
                                dgvPHYSTOCK[8, n].Value = txtMINLEVEL.Text.Trim();
                                dgvPHYSTOCK[9, n].Value = txtMAXLEVEL.Text.Trim();
                                dgvPHYSTOCK[10, n].Value = txtRACK.Text.Trim();
                                dgvPHYSTOCK[11, n].Value = txtCOLUMN.Text.Trim();
                                dgvPHYSTOCK[12, n].Value = txtBOX.Text.Trim();
                                // The next serial is the largest serial in the grid plus one. For
                                // example, serials 1, 2 and 5 give 6. A non-numeric serial cell
                                // throws FormatException.
                                int max = dgvPHYSTOCK.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                                max++;
                                txtSNo.Text = max.ToString();
                                // Clearing the code fires txtCode_TextChanged. An empty code is
                                // never found, so that handler also clears MRP and the physical
                                // quantity, which this list does not touch directly.
                                txtCode.Text = "";
                                txtIDesc.Text = "";
                                txtUnit.Text = "";
                                txtQOH.Text = "";
                                txtMINLEVEL.Text = "";
                                txtMAXLEVEL.Text = "";
                                txtRACK.Text = "";
                                txtCOLUMN.Text = "";
                                txtBOX.Text = "";
                                txtCode.Focus();
                                numericUpDown2.Value = 0;
                                tooltip.Hide(cmbSCode);
                                dgvPHYSTOCK.ClearSelection();
                            }
                            else if (code == txtCode.Text.Trim())
                            {
                                DialogResult res = MessageBox.Show("Item Code Already Exist. Do You want to Update ?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (res == DialogResult.OK)
                                {
                                    dgvPHYSTOCK[1, index].Value = txtCode.Text.Trim();
                                    dgvPHYSTOCK[2, index].Value = txtIDesc.Text.Trim();
                                    dgvPHYSTOCK[3, index].Value = txtUnit.Text.Trim();
                                    dgvPHYSTOCK[4, index].Value = txtMRP.Text.Trim();
                                    dgvPHYSTOCK[5, index].Value = txtQOH.Text.Trim();
                                    dgvPHYSTOCK[6, index].Value = numericUpDown2.Value.ToString();
                                    dgvPHYSTOCK[7, index].Value = dateTimePicker1.Text;
                                    dgvPHYSTOCK[8, index].Value = txtMINLEVEL.Text.Trim();
                                    dgvPHYSTOCK[9, index].Value = txtMAXLEVEL.Text.Trim();
                                    dgvPHYSTOCK[10, index].Value = txtRACK.Text.Trim();
                                    dgvPHYSTOCK[11, index].Value = txtCOLUMN.Text.Trim();
                                    dgvPHYSTOCK[12, index].Value = txtBOX.Text.Trim();
                                    txtCode.Text = "";
                                    txtIDesc.Text = "";
                                    txtUnit.Text = "";
                                    txtQOH.Text = "";
                                    txtMINLEVEL.Text = "";
                                    txtMAXLEVEL.Text = "";
                                    txtRACK.Text = "";
                                    txtCOLUMN.Text = "";
                                    txtBOX.Text = "";
                                    numericUpDown2.Value = 0;
                                    txtCode.Focus();
                                }
                                if (res == DialogResult.Cancel)
                                {
                                    return;
                                }
                                
                            }
                        }
                    }
                    else 
                    {
                        // Codes unknown at this location are rejected, and only the code box is
                        // cleared.
                        MessageBox.Show("Item Code not found");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
            }
            catch (SqlException ex1) 
            {
                MessageBox.Show(ex1.Message,"Error 359",MessageBoxButtons.OK,MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 363", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Editing is done through a row header click, so this button only shows how.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please Click on row header which you want to modify");   
        }

        /// <summary>
        /// Saves every grid row as a physical stock record and then posts the counts. The inserts
        /// run one by one with no transaction, so rows inserted before a failure stay in the table.
        /// The date comes from the picker and is shared by all rows.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {

                // One time stamp for the whole batch.
                time = DateTime.Now.ToString("HH:mm:ss");
                for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                {
                    string str = "insert into APOS_Physical_Stock(POS_Code,Help_On,S_No,Item_Code,Item_Description,Unit,MRP,QOH,Phy_QOH,Min_Level,Max_Level,Box_Location,Box_Column,Box_Box,Date,Time,Location,Firm,Session)values(@POS_Code,@Help_On,@S_No,@Item_Code,@Item_Description,@Unit,@MRP,@QOH,@Phy_QOH,@Min_Level,@Max_Level,@Box_Location,@Box_Column,@Box_Box,@Date,@Time,@Location,@Firm,@Session)";
                    cmd = new SqlCommand(str, con);
                    // POS_Code stores the location text (defloc), while Location stores the list
                    // text at save time; the two are normally the same.
                    cmd.Parameters.AddWithValue("@POS_Code", defloc);
                    cmd.Parameters.AddWithValue("@Help_On", cmbSCode.Text.Trim());
                    // FormattedValue is used so empty cells give text instead of a null reference.
                    cmd.Parameters.AddWithValue("@S_No", dgvPHYSTOCK.Rows[i].Cells[0].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Item_Description", dgvPHYSTOCK.Rows[i].Cells[2].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Unit", dgvPHYSTOCK.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Phy_QOH", dgvPHYSTOCK.Rows[i].Cells[6].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Min_Level", dgvPHYSTOCK.Rows[i].Cells[8].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Max_Level", dgvPHYSTOCK.Rows[i].Cells[9].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Box_Location", dgvPHYSTOCK.Rows[i].Cells[10].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Box_Column", dgvPHYSTOCK.Rows[i].Cells[11].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Box_Box", dgvPHYSTOCK.Rows[i].Cells[12].FormattedValue.ToString());
                    // Parses the picker's "dd MMMM yyyy" text back into a date using the current
                    // culture.
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@Time", time);
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm",firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // PerformClick does nothing on a disabled button, so each post button is enabled
                // just long enough to be clicked, then disabled again. Each click asks its own
                // confirmation, and cancelling skips that post while the save stays done.
                btnPPQoh.Enabled = true;
                btnPPQoh.PerformClick();
                btnPPQoh.Enabled = false;
                btnPPM.Enabled = true;
                btnPPM.PerformClick();
                btnPPM.Enabled = false;
                // Both post handlers catch their own errors, so this success message and the reset
                // still run after a failed post.
                MessageBox.Show("RECORD SAVED SUCCESSFULLY", "SUCCESS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing the grid prevents the same rows from being inserted again by a second
                // OK.
                GETRESET();
            }
            catch (SqlException ex)
            {
                // Shows the full exception text, including the stack trace.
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

        private void btnReset_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Empties the grid and the entry panel and restarts serials at 1. Mode, location, date and
        /// category are left as they are.
        /// </summary>
        private void GETRESET()
        {
            // The grid is unbound first because clearing rows on a data-bound grid throws
            // InvalidOperationException.
            this.dgvPHYSTOCK.DataSource = null;
            this.dgvPHYSTOCK.Rows.Clear();
            txtCode.Text = "";
            txtIDesc.Text = "";
            txtUnit.Text = "";
            txtMRP.Text = "";
            txtQOH.Text = "";
            txtMINLEVEL.Text = "";
            txtMAXLEVEL.Text = "";
            txtRACK.Text = "";
            txtCOLUMN.Text = "";
            txtBOX.Text = "";
            numericUpDown2.Value = 0;
            txtSNo.Text = "1";
            txtCode.Focus();
        }

        /// <summary>
        /// Deletion is done through a row header click, so this button only shows how.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please Click on row header which you want to delete !"); 
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)==DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The toolbar New button does the same as RESET.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Opens the help list form without blocking and hands it the help caption and the location
        /// list through TXTData, called directly through the delegate.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            str = "Help for Physical Stock";
            ListofUser fc3 = new ListofUser(this);
            new delPassData(fc3.TXTData).Invoke(str, this.cmbPOS);
            fc3.Owner = this;
            fc3.Show();
        }

        /// <summary>
        /// Switches between the three modes by the selected text. Item shows the entry panel and
        /// the taller grid. Category and All hide the panel and its buttons, shrink the grid and
        /// bind it to purchase rows for the selected location and firm. Errors show as Error 624 or
        /// 628.
        /// </summary>
        private void cmbSCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbSCode.Text.Trim().Equals("Item"))
                {
                    // Unbinding drops any rows loaded by Category or All mode before manual entry
                    // starts.
                    dgvPHYSTOCK.DataSource = null;
                    cmbCategory.Visible = false;
                    this.cmbCategory.Visible = false;
                    this.label4.Visible = false;
                    this.panel1.Visible = true;
                    this.btnAdd.Visible = true;
                    this.btnDelete.Visible = true;
                    this.btnModify.Visible = true;
                    // Manual numbering restarts at 1.
                    txtSNo.Text = "1";
                    this.dgvPHYSTOCK.SetBounds(2, 172, 994, 237);
                }
                if (this.cmbSCode.Text.Trim().Equals("Category"))
                {
                    dgvPHYSTOCK.DataSource = null;
                    this.cmbCategory.Visible = true;
                    this.cmbCategory.Visible = true;
                    this.label4.Visible = true;
                    this.panel1.Visible = false;
                    this.btnAdd.Visible = false;
                    this.btnDelete.Visible = false;
                    this.btnModify.Visible = false;
                    this.dgvPHYSTOCK.SetBounds(2, 161, 994, 215);
                    // Uses whatever category text is current when the mode is chosen;
                    // cmbCategory_TextChanged reloads the grid whenever the category changes
                    // later.
                    String str = "select Item_Code,Item_Description,UOM,QOH,Minimum_Level,Maximum_Level,BoxLocation,BoxColumn,BoxBox from APOS_PurchaseMaster where Category=@Category and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Category",cmbCategory.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location",cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // With automatic columns off, only the designer's columns exist, and each
                        // is filled from the result column named by its DataPropertyName. Columns
                        // 0, 5, 6 and 7 have no data property and are filled by code or left
                        // empty.
                        dgvPHYSTOCK.AutoGenerateColumns = false;
                        dgvPHYSTOCK.Columns[1].Name = "Item_Code";
                        dgvPHYSTOCK.Columns[1].DataPropertyName = "Item_Code";
                        dgvPHYSTOCK.Columns[2].Name = "Description";
                        dgvPHYSTOCK.Columns[2].DataPropertyName = "Description";
                        dgvPHYSTOCK.Columns[3].Name = "UOM";
                        dgvPHYSTOCK.Columns[3].DataPropertyName = "UOM";
                        dgvPHYSTOCK.Columns[4].Name = "QOH";
                        dgvPHYSTOCK.Columns[4].DataPropertyName = "QOH";
                        dgvPHYSTOCK.Columns[8].Name = "Minimum_Level";
                        dgvPHYSTOCK.Columns[8].DataPropertyName = "Minimum_Level";
                        dgvPHYSTOCK.Columns[9].Name = "Maximum_Level";
                        dgvPHYSTOCK.Columns[9].DataPropertyName = "Maximum_Level";
                        dgvPHYSTOCK.Columns[10].Name = "BoxLocation";
                        dgvPHYSTOCK.Columns[10].DataPropertyName = "BoxLocation";
                        dgvPHYSTOCK.Columns[11].Name = "BoxColumn";
                        dgvPHYSTOCK.Columns[11].DataPropertyName = "BoxColumn";
                        dgvPHYSTOCK.Columns[12].Name = "BoxBox";
                        dgvPHYSTOCK.Columns[12].DataPropertyName = "BoxBox";
                        dgvPHYSTOCK.DataSource = dt;
                        dgvPHYSTOCK.ClearSelection();
                        // Serial numbers 1 to n are written into unbound column 0, so they live
                        // only in the grid.
                        int n = 0;
                        for (int k = 0; k < dgvPHYSTOCK.Rows.Count; k++)
                        {
                            n = n + 1;
                            dgvPHYSTOCK.Rows[k].Cells[0].Value = (n).ToString();
                        }
                    }
                    else 
                    {
                        // With no matching rows the grid is unbound and emptied.
                        dgvPHYSTOCK.DataSource = null;
                        dgvPHYSTOCK.Rows.Clear();
                    }
                }
                if (this.cmbSCode.Text.Trim().Equals("All"))
                {
                    dgvPHYSTOCK.DataSource = null;
                    this.cmbCategory.Visible = true;
                    this.cmbCategory.Visible = true;
                    this.label4.Visible = true;
                    this.panel1.Visible = false;
                    this.btnAdd.Visible = false;
                    this.btnDelete.Visible = false;
                    this.btnModify.Visible = false;
                    this.dgvPHYSTOCK.SetBounds(2, 161, 994, 215);
                    // Same binding as Category mode, but covering every purchase row at the
                    // location, with no category filter.
                    String str = "select Item_Code,Item_Description,UOM,QOH,Minimum_Level,Maximum_Level,BoxLocation,BoxColumn,BoxBox from APOS_PurchaseMaster where Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location",cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvPHYSTOCK.AutoGenerateColumns = false;
                        dgvPHYSTOCK.Columns[1].Name = "Item_Code";
                        dgvPHYSTOCK.Columns[1].DataPropertyName = "Item_Code";
                        dgvPHYSTOCK.Columns[2].Name = "Description";
                        dgvPHYSTOCK.Columns[2].DataPropertyName = "Description";
                        dgvPHYSTOCK.Columns[3].Name = "UOM";
                        dgvPHYSTOCK.Columns[3].DataPropertyName = "UOM";
                        dgvPHYSTOCK.Columns[4].Name = "QOH";
                        dgvPHYSTOCK.Columns[4].DataPropertyName = "QOH";
                        dgvPHYSTOCK.Columns[8].Name = "Minimum_Level";
                        dgvPHYSTOCK.Columns[8].DataPropertyName = "Minimum_Level";
                        dgvPHYSTOCK.Columns[9].Name = "Maximum_Level";
                        dgvPHYSTOCK.Columns[9].DataPropertyName = "Maximum_Level";
                        dgvPHYSTOCK.Columns[10].Name = "BoxLocation";
                        dgvPHYSTOCK.Columns[10].DataPropertyName = "BoxLocation";
                        dgvPHYSTOCK.Columns[11].Name = "BoxColumn";
                        dgvPHYSTOCK.Columns[11].DataPropertyName = "BoxColumn";
                        dgvPHYSTOCK.Columns[12].Name = "BoxBox";
                        dgvPHYSTOCK.Columns[12].DataPropertyName = "BoxBox";
                        dgvPHYSTOCK.DataSource = dt;
                        dgvPHYSTOCK.ClearSelection();
                        int n = 0;
                        for (int k = 0; k < dgvPHYSTOCK.Rows.Count; k++)
                        {
                            n = n + 1;
                            dgvPHYSTOCK.Rows[k].Cells[0].Value = (n).ToString();
                            // Column 6 of each bound row is also given the picker's date text.
                            dgvPHYSTOCK.Rows[k].Cells[6].Value = dateTimePicker1.Text;
                        }
                    }
                    else 
                    {
                        dgvPHYSTOCK.DataSource = null;
                        dgvPHYSTOCK.Rows.Clear();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 624", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 628", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reloads the grid from purchase rows of the chosen category at the current location and
        /// firm whenever the category text changes. It does not check the mode. Errors show as
        /// Error 662 or 666.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String str = "select Item_Code,Item_Description,UOM,QOH,Minimum_Level,Maximum_Level,BoxLocation,BoxColumn,BoxBox from APOS_PurchaseMaster where Category=@Category and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Category",cmbCategory.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location",cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                // The explicit Open here means Fill leaves the connection open, so it is closed
                // again right after.
                con.Open();
                da.Fill(dt);
                con.Close();
                dgvPHYSTOCK.DataSource = dt;
                // Renumbers serials from 1, because the bound result has no serial column.
                int n = 0;
                for (int k = 0; k < dgvPHYSTOCK.Rows.Count; k++)
                {
                    n = n + 1;
                    dgvPHYSTOCK.Rows[k].Cells[0].Value = (n).ToString();
                }
                // Column 6 of each row gets the picker's date text.
                for (int m = 0; m < dgvPHYSTOCK.Rows.Count; m++)
                {
                    dgvPHYSTOCK.Rows[m].Cells[6].Value = dateTimePicker1.Text;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 662", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 666", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// After confirmation, posts each grid row to the purchase table. In Item mode it sets QOH
        /// to the physical count, adds free quantity into FQOH, updates MRP, levels and
        /// rack/column/box, and sets MRP and Rate in the item master for defpos. In Category and
        /// All modes it only sets QOH to 0. The first row whose code is missing at this location
        /// ends the whole post.
        /// </summary>
        private void btnPPQoh_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("Do You want to Post Physical QOH Instead ofQOH", "Point of Sale System", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (res == DialogResult.OK)
                {
                    for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                    {
                        DataGridViewRow row= dgvPHYSTOCK.Rows[i];
                        con.Open();
                        string str = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(str, con);
                        // A null code cell throws here, which stops posting and shows Error 769.
                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        // The flag is read before Close, because closing the connection also
                        // closes the reader.
                        bool itemCodeExists = dr != null && dr.HasRows;

                        con.Close();

                        if (itemCodeExists == true)
                        {
                            // Index 0 is Item, matching the list order "Item", "Category", "All".
                            if (cmbSCode.SelectedIndex == 0)
                            {
                                String str3 = "select Free_Qty from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(str3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_PurchaseMaster");
                                if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                                {
                                    // An empty or null Free_Qty cannot be converted, which throws
                                    // and stops the post as Error 769.
                                    fqty = Convert.ToDouble(ds.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString());
                                    // Negative free quantity counts as zero. For example, Free_Qty
                                    // 3 with a count of 10 gives FQOH "13", while Free_Qty -2 with
                                    // a count of 10 gives "10".
                                    if (fqty <= 0)
                                    {
                                        fqty = 0;
                                        tfqty = (fqty + Convert.ToDouble(row.Cells[6].Value)).ToString();
                                    }
                                    else 
                                    {
                                        tfqty = (fqty + Convert.ToDouble(row.Cells[6].Value)).ToString();
                                    }
                                    // QOH becomes the physical count, and MRP, levels and
                                    // rack/column/box take the grid values for this item at the
                                    // location and firm.
                                    string str1 = "update APOS_PurchaseMaster set QOH=@QOH,MRP=@MRP,FQOH=@FQOH,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,BoxLocation=@BoxLocation,BoxColumn=@BoxColumn,BoxBox=@BoxBox where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(str1, con);
                                    cmd.Parameters.AddWithValue("@QOH", row.Cells[6].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@FQOH", tfqty);
                                    cmd.Parameters.AddWithValue("@MRP", row.Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", row.Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", row.Cells[9].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BoxLocation", row.Cells[10].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BoxColumn", row.Cells[11].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BoxBox", row.Cells[12].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Item_Code", row.Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // The item master is keyed by POS code rather than location,
                                    // so defpos must already be set for the current location; MRP
                                    // and Rate both take the grid's MRP.
                                    string str4 = "update APOS_Item_Master set MRP=@MRP,Rate=@Rate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                    cmd = new SqlCommand(str4, con);
                                    cmd.Parameters.AddWithValue("@MRP", row.Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Rate", row.Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Item_Code", row.Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            // Indexes 1 and 2 are Category and All, where the quantity on hand is
                            // set to 0.
                            if (cmbSCode.SelectedIndex == 1 || cmbSCode.SelectedIndex == 2)
                            {
                                string str2 = "update APOS_PurchaseMaster set QOH=@QOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(str2, con);
                                cmd.Parameters.AddWithValue("@QOH", "0");
                                cmd.Parameters.AddWithValue("@Item_Code", row.Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }

                        else if(itemCodeExists==false)
                        {
                            // Returning here skips every later row, not just this one.
                            return;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString(), "Error 765", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error 769", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clicking the mode list dismisses the "Please Select" tooltip shown by Add.
        /// </summary>
        private void cmbSCode_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSCode);   
        }

        /// <summary>
        /// A row header click asks Yes to load the row into the entry panel for editing, or No to
        /// remove it. There is no try block here, so conversion errors escape the handler.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The removal below uses the current cell's row, while loading for edit uses the
            // clicked row from the event.
            int index = dgvPHYSTOCK.CurrentCell.RowIndex;
            DialogResult r = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Yes)
            {
                // Setting the code fires txtCode_TextChanged. The fields set after it are filled
                // from the grid, so a later Add finds the same code and offers to update the row.
                txtCode.Text = dgvPHYSTOCK[1,e.RowIndex].FormattedValue.ToString();
                txtIDesc.Text = dgvPHYSTOCK[2, e.RowIndex].FormattedValue.ToString();
                this.txtMRP.Focus();
                txtUnit.Text = dgvPHYSTOCK[3, e.RowIndex].FormattedValue.ToString();
                txtQOH.Text = dgvPHYSTOCK[5, e.RowIndex].FormattedValue.ToString();
                // The up-down box accepts 0 to 50000, so a count outside that range throws
                // ArgumentOutOfRangeException when assigned here.
                numericUpDown2.Value = Convert.ToDecimal(dgvPHYSTOCK[6, e.RowIndex].FormattedValue);
                txtMINLEVEL.Text = dgvPHYSTOCK[8, e.RowIndex].FormattedValue.ToString();
                txtMAXLEVEL.Text = dgvPHYSTOCK[9, e.RowIndex].FormattedValue.ToString();
                txtRACK.Text = dgvPHYSTOCK[10, e.RowIndex].FormattedValue.ToString();
                txtCOLUMN.Text = dgvPHYSTOCK[11, e.RowIndex].FormattedValue.ToString();
                txtBOX.Text = dgvPHYSTOCK[12, e.RowIndex].FormattedValue.ToString();
                numericUpDown2.Focus();
            }
            if (r == DialogResult.No)
            {
                // After removing a row, the remaining rows are renumbered 1, 2, 3 and so on.
                int n = 1;
                foreach (DataGridViewRow row in dgvPHYSTOCK.SelectedRows)
                {
                        dgvPHYSTOCK.Rows.RemoveAt(index);
                    for (int k = 0; k < dgvPHYSTOCK.Rows.Count; k++)
                    {
                        dgvPHYSTOCK.Rows[k].Cells[0].Value = n.ToString();
                        n = n + 1;
                        txtSNo.Text = n.ToString();
                    }
                }
                // An empty grid restarts at 1. Otherwise the next serial is the highest plus one;
                // for example, deleting row 2 of 3 leaves serials 1 and 2, so the next is 3.
                if (Convert.ToInt32(dgvPHYSTOCK.Rows.Count.ToString()) == 0)
                {
                    this.txtSNo.Text = "1";
                }
                else
                {
                    int max = dgvPHYSTOCK.Rows.Cast<DataGridViewRow>().Max(r1 => Convert.ToInt32(r1.Cells[0].Value));
                    max++;
                    this.txtSNo.Text = max.ToString();
                }
            }
        }

        /// <summary>
        /// Runs an item-code lookup on every change of the code box. When the text is not an exact
        /// item code at this location, it clears every dependent field. Barcodes, short codes and
        /// descriptions therefore clear the panel while typing, and are resolved later by
        /// txtCode_Leave.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                string str = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(str, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm",firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                bool itemCodeExists = dr != null && dr.HasRows;
                con.Close();
                // An empty code never matches, so clearing the box also clears the whole panel.
                if (itemCodeExists == false)
                {
                    txtIDesc.Text = "";
                    txtUnit.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                    numericUpDown2.Value = 0;
                    txtMINLEVEL.Text = "";
                    txtMAXLEVEL.Text = "";
                    txtRACK.Text = "";
                    txtCOLUMN.Text = "";
                    txtBOX.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 860", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 864", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// With KeyPreview on, the form sees keys before its controls. Enter acts like Tab, Enter
        /// in the code box may first open the MRP picker, and Escape asks whether to close.
        /// </summary>
        private void Physical_Stock_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtCode.Focused == true)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter on an empty code box jumps to OK to save what is already in the grid.
                    if (String.IsNullOrEmpty(txtCode.Text.Trim()))
                    {
                        btnOk.Focus();
                    }
                    else
                    {
                         // SuppressKeyPress stops the Enter from reaching the text box, which
                         // would otherwise beep.
                         e.SuppressKeyPress=true;
                       // Counts price rows for this code at the location. This block has no try,
                       // so a database error escapes the key handler. A typed barcode or short
                       // code matches no code here, so the count is 0.
                       string sr = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(sr, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    int Count = (int)cmd.ExecuteScalar();
                    con.Close();
                    // More than one price row, for example two MRPs for the same item, opens the
                    // MRP picker; with one row or none, focus just moves on.
                    if (Count > 1)
                    {
                        MRPLIST fh = new MRPLIST(this);
                        new delPassMRP(fh.DATA).Invoke(txtCode, defpos,defloc,firm,session,ratetext);
                        fh.Owner = this;
                        fh.Show();
                    }
                        if (String.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            txtCode.Focus();
                        }
                        else
                        {
                    // Moving focus off the code box runs txtCode_Leave, which resolves the code
                    // and fills the panel.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Any other Enter moves to the next control instead of reaching the focused one.
                e.SuppressKeyPress=true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Opens the English help document from a fixed install path with Help.ShowHelp.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\CONTOSO SYSTEMS\RETAIL PLUS\English Help\Physical Stock English.docx");
        }

        /// <summary>
        /// Opens the Hindi help document from a fixed install path.
        /// </summary>
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\CONTOSO SYSTEMS\RETAIL PLUS\Hindi Help\Physical Stock.docx");
        }

        /// <summary>
        /// An empty minimum level becomes "0" when focus leaves, which lets Add's empty check pass.
        /// </summary>
        private void txtMINLEVEL_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtMINLEVEL.Text.Trim()))
            {
                txtMINLEVEL.Text = "0";
            }
        }

        /// <summary>
        /// Accepts digits, control keys and one decimal point. For example, "12.5" can be typed,
        /// but a second "." is dropped. KeyPress filters typed keys only, not pasted text.
        /// </summary>
        private void txtMAXLEVEL_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tooltip.Hide(txtMAXLEVEL);
            if (e.KeyChar == '.')
            {
                if (this.txtMAXLEVEL.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty maximum level becomes "0" when focus leaves.
        /// </summary>
        private void txtMAXLEVEL_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtMAXLEVEL.Text.Trim()))
            {
                this.txtMAXLEVEL.Text = "0";
            }
        }

        /// <summary>
        /// Typing in the rack box only dismisses the tooltip.
        /// </summary>
        private void txtBOXLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tooltip.Hide(txtRACK);
        }

        /// <summary>
        /// Same filter as the maximum level: digits, control keys and at most one ".".
        /// </summary>
        private void txtMINLEVEL_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tooltip.Hide(txtMINLEVEL);
            if (e.KeyChar == '.')
            {
                if (this.txtMINLEVEL.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typed characters are discarded, so the mode can only be chosen from the list.
        /// </summary>
        private void cmbSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The description is filled by lookup only, so typed characters are discarded.
        /// </summary>
        private void txtIDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;  
        }

        /// <summary>
        /// Typed characters are discarded, so a location can only be picked from the bound list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;   
        }

        /// <summary>
        /// Serial accepts digits and control keys only.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Unit is filled by lookup only, so typed characters are discarded.
        /// </summary>
        private void txtUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;   
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is handled in KeyDown to match the KeyPress block on
        /// the same control.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtIDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resolves the code box against the purchase table at this location and firm. It tries, in
        /// order, item code, barcode, short code and exact description. The first match is mapped
        /// to an item code, and the panel is filled from the item master (code, description, UOM)
        /// and the purchase table (QOH, MRP, levels, rack, column, box). Errors show as Error 1372
        /// or 1376.
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                bool itemcodeExists = false;
                String str = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(str, con);
                cmd.Parameters.AddWithValue("@Item_Code",txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Location",cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
              // The item-code check runs even on empty text, but it finds nothing for an empty
              // code.
              itemcodeExists = dr != null && dr.HasRows;
              con.Close();
                con.Open();
              bool barcodeExists = false;
              // The barcode, short-code and description checks are skipped for empty text and stay
              // false.
              if (string.IsNullOrEmpty(txtCode.Text.Trim()))
              {
                  barcodeExists = false;
              }
              else 
              {
                  String str1 = "select BarCode from APOS_PurchaseMaster where BarCode=@BarCode and Location=@Location and Firm=@Firm";
                  cmd = new SqlCommand(str1, con);
                  cmd.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                  cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                  cmd.Parameters.AddWithValue("@Firm", firm);
                  SqlDataReader dr1 = null;
                  dr1 = cmd.ExecuteReader();
                  barcodeExists = dr1 != null && dr1.HasRows;
              }
                con.Close();
                con.Open();
                bool shortcodeExists = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    shortcodeExists = false;
                }
                else 
                {
                    String str2 = "select Short_Code from APOS_PurchaseMaster where Short_Code=@Short_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(str2, con);
                    cmd.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr2 = null;
                    dr2 = cmd.ExecuteReader();
                   shortcodeExists = dr2 != null && dr2.HasRows;
                }
                con.Close();
                con.Open();
                bool descriptionExists = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    descriptionExists = false;
                }
                else 
                {
                    String str3 = "select Item_Description from APOS_PurchaseMaster where Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(str3, con);
                    cmd.Parameters.AddWithValue("@Item_Description", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr3 = null;
                    dr3 = cmd.ExecuteReader();
                    descriptionExists = dr3 != null && dr3.HasRows;
                }
                con.Close();
                // The checks are tried in a fixed order, so text matching both an item code and a
                // barcode is treated as an item code.
                if (itemcodeExists == true)
                {
                    String str4 = "select UOM,Item_Code,Description,QOH from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str4, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr4 = ds.Tables["APOS_Item_Master"].Rows[0];
                        // Writing back the item code fires txtCode_TextChanged. The code now
                        // exists, so nothing is cleared, and the fields below are then filled.
                        txtCode.Text = dr4["Item_Code"].ToString();
                        txtIDesc.Text = dr4["Description"].ToString();
                        txtUnit.Text = dr4["UOM"].ToString();
                        // Uses the same filter as the existence check above, so Rows[0] is present
                        // unless the row was removed in between.
                        String str5 = "select QOH,MRP,Minimum_Level,Maximum_Level,BoxLocation,BoxColumn,BoxBox from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(str5, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        DataRow dr5 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr5["QOH"].ToString();
                        txtMRP.Text = dr5["MRP"].ToString();
                        txtMINLEVEL.Text = dr5["Minimum_Level"].ToString();
                        txtMAXLEVEL.Text = dr5["Maximum_Level"].ToString();
                        txtRACK.Text = dr5["BoxLocation"].ToString();
                        txtCOLUMN.Text = dr5["BoxColumn"].ToString();
                        txtBOX.Text = dr5["BoxBox"].ToString();
                    }
                    else
                    {
                        // The code exists in the purchase table but not in the item master for
                        // this firm, so the entry is rejected.
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (barcodeExists == true)
                {
                    // Maps the barcode to its item code. If the item master has no row for it,
                    // Rows[0] throws and the error shows as Error 1376.
                    String str6 = "select Item_Code  from APOS_Item_Master where BarCode=@BarCode and Firm=@Firm";
                    da = new SqlDataAdapter(str6, con);
                    da.SelectCommand.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr6 = ds.Tables["APOS_Item_Master"].Rows[0];
                    // Replacing the barcode with the item code means the grid and later saves
                    // store the item code. For example, a scanned barcode becomes the item's code
                    // in the box.
                    txtCode.Text = dr6["Item_Code"].ToString();
                    String str7 = "select UOM,Item_Code,Description,QOH from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str7, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr7 = ds.Tables["APOS_Item_Master"].Rows[0];
                        txtCode.Text = dr7["Item_Code"].ToString();
                        txtIDesc.Text = dr7["Description"].ToString();
                        txtUnit.Text = dr7["UOM"].ToString();
                        String str8 = "select QOH,MRP,Minimum_Level,Maximum_Level,BoxLocation,BoxColumn,BoxBox from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(str8, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        DataRow dr8 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr8["QOH"].ToString();
                        txtMRP.Text = dr8["MRP"].ToString();
                        txtMINLEVEL.Text = dr8["Minimum_Level"].ToString();
                        txtMAXLEVEL.Text = dr8["Maximum_Level"].ToString();
                        txtRACK.Text = dr8["BoxLocation"].ToString();
                        txtCOLUMN.Text = dr8["BoxColumn"].ToString();
                        txtBOX.Text = dr8["BoxBox"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (shortcodeExists == true)
                {
                    // Maps the short code to its item code in the same way as the barcode path.
                    String str9 = "select Item_Code  from APOS_Item_Master where Short_Code=@Short_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str9, con);
                    da.SelectCommand.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr9 = ds.Tables["APOS_Item_Master"].Rows[0];
                    txtCode.Text = dr9["Item_Code"].ToString();
                    // This item master read does not ask for QOH; QOH is taken from the purchase
                    // table below, as in the other paths.
                    String str10 = "select UOM,Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str10, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr10 = ds.Tables["APOS_Item_Master"].Rows[0];
                        txtCode.Text = dr10["Item_Code"].ToString();
                        txtIDesc.Text = dr10["Description"].ToString();
                        txtUnit.Text = dr10["UOM"].ToString();
                        String str11 = "select QOH,MRP,Minimum_Level,Maximum_Level,BoxLocation,BoxColumn,BoxBox from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(str11, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        DataRow dr11 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr11["QOH"].ToString();
                        txtMRP.Text = dr11["MRP"].ToString();
                        txtMINLEVEL.Text = dr11["Minimum_Level"].ToString();
                        txtMAXLEVEL.Text = dr11["Maximum_Level"].ToString();
                        txtRACK.Text = dr11["BoxLocation"].ToString();
                        txtCOLUMN.Text = dr11["BoxColumn"].ToString();
                        txtBOX.Text = dr11["BoxBox"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (descriptionExists == true)
                {
                    // Maps an exact description to an item code. If several items share the
                    // description, the first returned row is used.
                    String str12 = "select Item_Code  from APOS_Item_Master where Description=@Description and Firm=@Firm";
                    da = new SqlDataAdapter(str12, con);
                    da.SelectCommand.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr12 = ds.Tables["APOS_Item_Master"].Rows[0];
                    txtCode.Text = dr12["Item_Code"].ToString();
                    String str13 = "select UOM,Item_Code,Description,QOH from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str13, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr13 = ds.Tables["APOS_Item_Master"].Rows[0];
                        txtCode.Text = dr13["Item_Code"].ToString();
                        txtIDesc.Text = dr13["Description"].ToString();
                        txtUnit.Text = dr13["UOM"].ToString();
                        String str14 = "select QOH,MRP,Minimum_Level,Maximum_Level,BoxLocation,BoxColumn,BoxBox from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(str14, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        DataRow dr14 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr14["QOH"].ToString();
                        txtMRP.Text = dr14["MRP"].ToString();
                        txtMINLEVEL.Text = dr14["Minimum_Level"].ToString();
                        txtMAXLEVEL.Text = dr14["Maximum_Level"].ToString();
                        txtRACK.Text = dr14["BoxLocation"].ToString();
                        txtCOLUMN.Text = dr14["BoxColumn"].ToString();
                        txtBOX.Text = dr14["BoxBox"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (itemcodeExists == false)
                {
                    txtIDesc.Text = "";
                    txtUnit.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                    txtMINLEVEL.Text = "";
                    txtMAXLEVEL.Text = "";
                    txtRACK.Text = "";
                    txtCOLUMN.Text = "";
                    txtBOX.Text = "";
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 1372", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 1376", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// MRP accepts digits, control keys and one decimal point, like the level boxes.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
                        if (e.KeyChar == '.')
            {
                 if (this.txtMRP.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) & !char.IsControl(e.KeyChar) & e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs whenever the location text changes, including when Load binds the list. It sets
        /// defloc, then defpos: from the location's POS assignment when dlcpos is "True", otherwise
        /// the firm's default POS. With no row found, defpos keeps its previous value.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                defloc = cmbPOS.Text.Trim();
                if (dlcpos == "True")
                {
                    String str = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location",cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsPOS = new DataSet();
                    da.Fill(dsPOS, "APOS_LocationAssign");
                    if (dsPOS.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        defpos = dsPOS.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                    }
                }
                else 
                {
                    // The default POS ignores the location, so every location gets the same POS
                    // code.
                    String str1 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_CDPOS");
                    if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                    {
                        defpos = ds.Tables["AUTO_CDPOS"].Rows[0]["POSNAME"].ToString();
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

        /// <summary>
        /// After confirmation, posts each grid row to the per-price table APOS_TempRate. With
        /// samemrp "True", Item mode sets MRP and Rate_F on every price row of the item. Otherwise
        /// only the row whose MRP equals the grid MRP gets the physical count. Category and All
        /// modes set QOH to 0. The first missing item code ends the whole post.
        /// </summary>
        private void btnPPM_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("Do You want to Post Physical QOH Instead ofQOH", "Point of Sale System", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (res == DialogResult.OK)
                {
                    if (samemrp == "True")
                    {
                        for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                        {
                            con.Open();
                            bool itemcodeExists = false;
                            String str = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = null;
                            dr = cmd.ExecuteReader();
                            itemcodeExists = dr != null && dr.HasRows;
                            con.Close();
                            if (itemcodeExists == true)
                            {
                                if (cmbSCode.SelectedIndex == 0)
                                {
                                    con.Open();
                                    // Checks whether the item has any price row at this location,
                                    // whatever its MRP.
                                    String str12 = "select MRP from APOS_TempRate where  Firm=@Firm and Location=@Location and Item_Code=@Item_Code ";
                                    cmd = new SqlCommand(str12, con);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                    dr = cmd.ExecuteReader();
                                    bool mrpExists = dr != null && dr.HasRows;
                                    con.Close();
                                    if (mrpExists == true)
                                    {
                                        // Every price row of the item at the location takes the
                                        // grid's MRP as both MRP and Rate_F, which brings all its
                                        // prices to one value.
                                        string str2 = "update APOS_TempRate set QOH=QOH,MRP=@MRP,Rate_F=@Rate_F where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(str2, con);
                                        cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[i].Cells[6].Value.ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Rate_F", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                if (cmbSCode.SelectedIndex == 1 || cmbSCode.SelectedIndex == 2)
                                {
                                    // Sets QOH to 0 on every price row of the item at the
                                    // location.
                                    string str1 = "update APOS_TempRate set QOH='0' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(str1, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            else if (itemcodeExists == false)
                            {
                                // Returning here leaves every later row unposted.
                                return;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                        {
                            con.Open();
                            bool itemcodeExists = false;
                            String str = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = null;
                            dr = cmd.ExecuteReader();
                            itemcodeExists = dr != null && dr.HasRows;
                            con.Close();
                            if (itemcodeExists == true)
                            {
                                if (cmbSCode.SelectedIndex == 0)
                                {
                                    con.Open();
                                    // The MRP is part of the match here, so only the price row
                                    // equal to the grid's MRP is found. For example, with rows at
                                    // 50 and 55 and a grid MRP of 55, only the 55 row qualifies.
                                    String str12 = "select MRP from APOS_TempRate where MRP=@MRP and Firm=@Firm and Location=@Location and Item_Code=@Item_Code ";
                                    cmd = new SqlCommand(str12, con);
                                    cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                    dr = cmd.ExecuteReader();
                                    bool mrpExists = dr != null && dr.HasRows;
                                    con.Close();
                                    if (mrpExists == true)
                                    {
                                        // Writes the physical count to that one price row; the
                                        // item's other price rows keep their quantities.
                                        string str2 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code  and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(str2, con);
                                        cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[i].Cells[6].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                if (cmbSCode.SelectedIndex == 1 || cmbSCode.SelectedIndex == 2)
                                {
                                    // Sets QOH to 0 only on the price row whose MRP equals the
                                    // grid value.
                                    string str1 = "update APOS_TempRate set QOH='0' where Item_Code=@Item_Code and Location=@Location and MRP=@MRP and Firm=@Firm";
                                    cmd = new SqlCommand(str1, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            else if (itemcodeExists == false)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Shows the full exception text; the finally block still closes the connection.
                MessageBox.Show(ex.ToString(), "Error 1534", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error 1538", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
