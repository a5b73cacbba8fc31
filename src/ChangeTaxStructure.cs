/*
 * Lets the user swap one tax structure for another on the items of one POS code, limited to one
 * item group or one item category, and records each swap in a change log table. Load reads the
 * firm name and working date from the owner form's caption, then fills the POS, old structure, new
 * structure and group lists from the database. Changing the POS code or the GROUP/CATEGORY radio
 * choice rebinds the shared group combo through GRPBIND or CATBIND. Saving checks the four combos,
 * inserts or updates the log row, then rewrites the sale or purchase tax on matching item master
 * rows and recomputes the matching rate rows. All queries share one connection and the command,
 * adapter and dataset fields, which each method overwrites.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class ChangeTaxStructure : Form
    {
        /// <summary>
        /// Connection used by every query in the form; the constructor replaces it with one built
        /// from dlac's connection string. Adapter Fill calls open and close it themselves when it
        /// is closed, while the save path opens and closes it around each command.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Together with da and ds below, scratch objects that every query reassigns; none of them
        /// carries data from one method to the next.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Only used in the constructor, to obtain the connection string after CreateConnection has
        /// run.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// firm and date are taken from the owner's caption in Load; assignloc holds the firm's
        /// default location; defloc is set by cmbPOS_TextChanged to the location assigned to the
        /// chosen POS code, or to assignloc when that POS has none.
        /// </summary>
        public string date, defloc, assignloc,firm;
        /// <summary>
        /// One tooltip shared by all the empty-field messages in btnSave_Click; its title is set
        /// before each Show, and each combo's MouseClick handler hides it for that combo.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        public ChangeTaxStructure()
        {
            // The connection string is read from dlac's SqlCon after CreateConnection runs and
            // placed in a new SqlConnection, so this form opens and closes its own connection
            // object rather than dlac's.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Filters window messages so the dialog cannot be dragged; every other message keeps its
        /// default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {         
            const int WM_SYSCOMMAND = 0x0112;
            if (m.Msg == WM_SYSCOMMAND)
            {
                // For WM_SYSCOMMAND the command sits in WParam, and Windows uses its low four bits
                // internally, so they are masked off with 0xFFF0 before comparing with 0xF010, the
                // move command. Returning without calling the base swallows the message, leaving
                // the form where CenterScreen placed it.
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                {
                    //Moving the window is blocked.
                    return;
                }
            }
            // All other messages, including other system commands such as close or minimize, go
            // through the normal handling.
            base.WndProc(ref m);
            //Base WndProc
        }
        /// <summary>
        /// Runs once when the form is shown: parses firm and date from the owner, then loads the
        /// default location, POS codes, both tax structure lists and the group list, in an order
        /// that the POS binding depends on.
        /// </summary>
        private void Change_TaxStructure_Load(object sender, EventArgs e)
        {
            // The form must be shown with a Login form as its owner; any other owner type makes
            // this cast throw, and a missing owner makes Owner.Text throw. Both happen before the
            // try block below, so its handlers do not cover them.
            Login frm = (Login)Owner;
            string ownerText = Owner.Text;
            // The lazy group captures the text between the first "->" and the next "-@-"; a
            // caption containing "->North Branch -@-" gives "North Branch " and the Trim makes it
            // "North Branch". With no match, Groups[1].Value is an empty string, so firm becomes
            // empty and the firm-filtered queries return nothing.
            string firmPattern = @"->(.*?)-@-";
            Match match = Regex.Match(ownerText, firmPattern);
            firm = match.Groups[1].Value.Trim();
            // Takes the first digits/digits/digits run in the caption. ParseExact then demands a
            // two-digit day, a two-digit month and a four-digit year, so a single-digit day or
            // month matches the regex but throws FormatException, as does a caption with no such
            // run, because match1.Value is then empty.
            Regex pattern = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match match1 = pattern.Match(ownerText);
            date = match1.Value;
            // The picker starts at the caption's working date, not at the machine clock.
            dateTimePicker1.Value = DateTime.ParseExact(date, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

            try
            {
                // The default location has to be loaded before cmbPOS is bound, because binding
                // raises cmbPOS_TextChanged, which falls back to assignloc. With several default
                // rows only the first is kept; with none, assignloc stays null.
                string str = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // Binding rows here sets cmbPOS's text, which fires cmbPOS_TextChanged and so
                // queries the POS location and rebinds cmbGroup before the following lines run. If
                // the firm has no POS rows the combo stays empty and save stops at the first
                // check.
                string posstr = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(posstr, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }

                // Only structures whose Status is 'A-Active' are listed, sorted by code; this
                // query is not filtered by firm.
                string OldTaxStruct = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(OldTaxStruct, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");

                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbOTStruct.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbOTStruct.DisplayMember = "Tax_Structure_Code";
                    // Index -1 leaves the combo blank, so the user must choose a structure and an
                    // untouched combo fails the empty check on save.
                    cmbOTStruct.SelectedIndex = -1;
                }

                // The same query runs again into a new DataSet so this combo binds its own
                // DataTable; binding both combos to one table would share one binding position,
                // and picking an old structure would also move the new one.
                string NewTaxStruct = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(NewTaxStruct, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");

                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbNTStruct.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbNTStruct.DisplayMember = "Tax_Structure_Code";
                    cmbNTStruct.SelectedIndex = -1;
                }
                // GROUP starts checked in the designer, so the group list is bound again here,
                // replacing what the POS binding produced; focus goes to the group combo because
                // the POS code is already filled in.
                GRPBIND();
                ActiveControl = cmbGroup;
            }
            catch (SqlException ex)
            {
                // Database errors and other failures get different captions so a shown message
                // tells which handler caught it.
                MessageBox.Show(ex.Message, "ERROR 123", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 127", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill leaves the connection in the state it found it, so this Close is a no-op
                // when nothing else opened it.
                con.Close();
            }
        }
        /// <summary>
        /// Fills cmbGroup with one row per distinct Item_Group of the firm in APOS_PurchaseMaster;
        /// the GROUP BY acts as a DISTINCT here. When the firm has no rows, the combo is not
        /// rebound and keeps whatever list it showed before.
        /// </summary>
        private void GRPBIND()
        {
            try
            {
                string str1 = "select Item_Group from APOS_PurchaseMaster where Firm=@Firm group by Item_Group";
                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_PurchaseMaster");
                if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                {
                    cmbGroup.DataSource = ds.Tables["APOS_PurchaseMaster"];
                    cmbGroup.DisplayMember = "Item_Group";
                    // Blank selection after each rebind, so switching POS or mode always asks for
                    // the group again.
                    cmbGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 135", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 139", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same as GRPBIND but lists distinct Category values in the same cmbGroup, so in category
        /// mode the combo's text, later saved as Group_Code, is a category name. An empty result
        /// leaves the previous list in place, which may be the group list.
        /// </summary>
        private void CATBIND()
        {
            try
            {
                string str1 = "select Category from APOS_PurchaseMaster where Firm=@Firm group by Category";
                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_PurchaseMaster");
                if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                {
                    cmbGroup.DataSource = ds.Tables["APOS_PurchaseMaster"];
                    cmbGroup.DisplayMember = "Category";
                    cmbGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 165", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Saves one tax structure change. Two near-identical branches handle GROUP and CATEGORY
        /// mode; they differ only in the item master column they filter (Item_Group or
        /// Item_Category) and in the wording of one message. Each branch checks the combos, asks
        /// for confirmation, writes the log row, then updates items and rates for the chosen tax
        /// type.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Radio buttons in one container exclude each other, so at most one of the two if
                // blocks below runs even though the second is not an else.
                if (rbtnGROUP.Checked == true)
                {
                    // Checks run in screen order and stop at the first blank combo, showing one
                    // tooltip at a time; text is trimmed first, so a combo holding only spaces
                    // counts as blank.
                    if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please select POS Code", cmbPOS);
                        cmbPOS.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbGroup.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please select Group", cmbGroup);
                        cmbGroup.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbOTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select Tax Structure", cmbOTStruct);
                        cmbOTStruct.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbNTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select Tax Structure", cmbNTStruct);
                        cmbNTStruct.Focus();
                    }
                    else
                    {
                        // Cancel in this box ends the click with nothing written.
                        if (MessageBox.Show("ARE YOU SURE ABOUT TO UPDATE?", "UPDATE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // ExecuteReader, unlike an adapter's Fill, needs an open connection,
                            // hence the explicit Open.
                            con.Open();
                            // POS code, effective date, group text and old structure together form
                            // the key that decides between updating an existing log row and
                            // inserting a new one.
                            string query1 = "select POS_Code,Effect_Date,Group_Code,Old_TaxStruc from APOS_ChangeTaxStructure where POS_Code=@POS_Code and Effect_Date=@Effect_Date and Group_Code=@Group_Code and Old_TaxStruc=@Old_TaxStruc";
                            cmd = new SqlCommand(query1, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            // The picker's displayed text, in the custom "dd MMMM yyyy" form, is
                            // parsed back with the current culture; it holds no time, so the value
                            // sent is midnight of the chosen day and only matches stored dates
                            // held at midnight.
                            cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                            cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                            SqlDataReader dr = cmd.ExecuteReader();
                            // HasRows is read while the reader is open; closing the connection on
                            // the next line also closes the reader, which is not touched again.
                            bool checkrec = dr != null && dr.HasRows;
                            con.Close();
                            // An existing log row only has New_TaxStruc overwritten; its Status
                            // and other columns stay as they were.
                            if (checkrec)
                            {
                                string querytext = "update APOS_ChangeTaxStructure set New_TaxStruc=@New_TaxStruc where POS_Code=@POS_Code and Group_Code=@Group_Code and Old_TaxStruc=@Old_TaxStruc and Effect_Date=@Effect_Date";
                                cmd = new SqlCommand(querytext, con);
                                cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                                cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The text must equal one of the two designer items exactly. If it
                                // matches neither, only the log row changes, yet the success
                                // message below still appears.
                                if (cmbTAXTYPE.Text.Trim().Equals("SALE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    // Only items whose current Tax equals the old structure
                                    // change, within this POS, firm and group; items of the group
                                    // holding any other structure keep it. The effective date
                                    // plays no part here, so the item master changes at once.
                                    string basicstru1 = "update APOS_Item_Master set Tax=@Tax where Tax=@CurrSale_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Group=@Item_Group";
                                    cmd = new SqlCommand(basicstru1, con);
                                    cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrSale_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    // Sets Sale_Tax on every APOS_TempRate row whose item belongs
                                    // to the group, using the largest Tax among all the group's
                                    // items for this POS and firm, so every rate row of the group
                                    // receives the same value. For example, if items A and B now
                                    // hold the new structure N and item C still holds X, all three
                                    // rate rows get whichever of N and X sorts higher.
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Sale_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Group, MAX(Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Group";
                                    taxstructemp1 += " ) G ON B.Item_Group = G.Item_Group";
                                    taxstructemp1 += " WHERE G.Item_Group = @Item_Group";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                // Mirrors the sale tax block, but works on Purchase_Tax in the
                                // item master and Pur_Tax in the rate table.
                                if (cmbTAXTYPE.Text.Trim().Equals("PURCHASE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    // As with sale tax, only items whose Purchase_Tax currently
                                    // equals the old structure are moved to the new one.
                                    string purchaseTax = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax where Purchase_Tax=@CurrPurchase_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Group=@Item_Group";
                                    cmd = new SqlCommand(purchaseTax, con);
                                    cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrPurchase_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    // Each rate row of the group takes the maximum Purchase_Tax
                                    // among the group's items; if every item of the group now
                                    // holds the new structure, that maximum is the new structure
                                    // itself.
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Pur_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Group, MAX(Purchase_Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Group";
                                    taxstructemp1 += " ) G ON B.Item_Group = G.Item_Group";
                                    taxstructemp1 += " WHERE G.Item_Group = @Item_Group";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                // Shown after the log update and whichever item updates ran.
                                MessageBox.Show("Tax Structure Updated Successfully");
                                cmbPOS.Focus();
                            }
                            else
                            {
                                // No log row for this key yet, so a new one is inserted with
                                // Status 'Active'; after this, saving the same POS, date, group
                                // and old structure again takes the update path above.
                                string query = "insert into APOS_ChangeTaxStructure(POS_Code,Group_Code,Old_TaxStruc,New_TaxStruc,Effect_Date,Status)values(@POS_Code,@Group_Code,@Old_TaxStruc,@New_TaxStruc,@Effect_Date,@Status)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                                cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                                cmd.Parameters.AddWithValue("@Status", "Active");
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The item master and rate rows are rewritten the same way whether
                                // the log row was new or already existed.
                                if (cmbTAXTYPE.Text.Trim().Equals("SALE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    string basicstru1 = "update APOS_Item_Master set Tax=@Tax where Tax=@CurrSale_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Group=@Item_Group";
                                    cmd = new SqlCommand(basicstru1, con);
                                    cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrSale_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Sale_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Group, MAX(Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Group";
                                    taxstructemp1 += " ) G ON B.Item_Group = G.Item_Group";
                                    taxstructemp1 += " WHERE G.Item_Group = @Item_Group";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                // Purchase tax on a newly logged change goes through the same two
                                // statements as in the update path.
                                if (cmbTAXTYPE.Text.Trim().Equals("PURCHASE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    string purchaseTax = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax where Purchase_Tax=@CurrPurchase_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Group=@Item_Group";
                                    cmd = new SqlCommand(purchaseTax, con);
                                    cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrPurchase_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Pur_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Group, MAX(Purchase_Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Group";
                                    taxstructemp1 += " ) G ON B.Item_Group = G.Item_Group";
                                    taxstructemp1 += " WHERE G.Item_Group = @Item_Group";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // Same confirmation as the update path; focus returns to the POS
                                // combo for the next change.
                                MessageBox.Show("Tax Structure Updated Successfully");
                                cmbPOS.Focus();
                            }
                        }
                    }
                }
                // Category mode: same steps as group mode, with the chosen category in place of
                // the group.
                if (rbtnCATEGORY.Checked == true)
                {
                    if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please select POS Code", cmbPOS);
                        cmbPOS.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbGroup.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please select Category", cmbGroup);
                        cmbGroup.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbOTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select Tax Structure", cmbOTStruct);
                        cmbOTStruct.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbNTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select Tax Structure", cmbNTStruct);
                        cmbNTStruct.Focus();
                    }
                    else
                    {
                        if (MessageBox.Show("ARE YOU SURE ABOUT TO UPDATE?", "UPDATE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            con.Open();
                            // The log key still uses Group_Code, so a group and a category with
                            // the same name share one log row.
                            string query1 = "select POS_Code,Effect_Date,Group_Code,Old_TaxStruc from APOS_ChangeTaxStructure where POS_Code=@POS_Code and Effect_Date=@Effect_Date and Group_Code=@Group_Code and Old_TaxStruc=@Old_TaxStruc";
                            cmd = new SqlCommand(query1, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                            cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool checkrec = dr != null && dr.HasRows;
                            con.Close();
                            if (checkrec)
                            {
                                // Category changes update the same New_TaxStruc column as group
                                // changes.
                                string querytext = "update APOS_ChangeTaxStructure set New_TaxStruc=@New_TaxStruc where POS_Code=@POS_Code and Group_Code=@Group_Code and Old_TaxStruc=@Old_TaxStruc and Effect_Date=@Effect_Date";
                                cmd = new SqlCommand(querytext, con);
                                cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                                cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                if (cmbTAXTYPE.Text.Trim().Equals("SALE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    // Filters the item master on Item_Category with the combo's
                                    // text, where group mode used Item_Group.
                                    string basicstru1 = "update APOS_Item_Master set Tax=@Tax where Tax=@CurrSale_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Category=@Item_Category";
                                    cmd = new SqlCommand(basicstru1, con);
                                    cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrSale_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    // Rate rows are matched through the item's category, and each
                                    // receives the largest Tax among that category's items for
                                    // this POS and firm; a category whose items all now hold
                                    // structure N gives N to every one of its rate rows.
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Sale_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Category, MAX(Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Category";
                                    taxstructemp1 += " ) G ON B.Item_Category = G.Item_Category";
                                    taxstructemp1 += " WHERE G.Item_Category = @Item_Category";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                if (cmbTAXTYPE.Text.Trim().Equals("PURCHASE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    // Purchase tax by category: only items whose Purchase_Tax
                                    // equals the old structure move to the new one.
                                    string purchaseTax = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax where Purchase_Tax=@CurrPurchase_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Category=@Item_Category";
                                    cmd = new SqlCommand(purchaseTax, con);
                                    cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrPurchase_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    // Each rate row in the category takes the largest Purchase_Tax
                                    // found among the category's items.
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Pur_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Category, MAX(Purchase_Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Category";
                                    taxstructemp1 += " ) G ON B.Item_Category = G.Item_Category";
                                    taxstructemp1 += " WHERE G.Item_Category = @Item_Category";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                MessageBox.Show("Tax Structure Updated Successfully");
                                cmbPOS.Focus();
                            }
                            else
                            {
                                // Inserts the log row for a first change of this category; the
                                // category name goes into Group_Code.
                                string query = "insert into APOS_ChangeTaxStructure(POS_Code,Group_Code,Old_TaxStruc,New_TaxStruc,Effect_Date,Status)values(@POS_Code,@Group_Code,@Old_TaxStruc,@New_TaxStruc,@Effect_Date,@Status)";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                                cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                                cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                                cmd.Parameters.AddWithValue("@Status", "Active");
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // The item and rate updates for a new category log row match those
                                // of the update path.
                                if (cmbTAXTYPE.Text.Trim().Equals("SALE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    string basicstru1 = "update APOS_Item_Master set Tax=@Tax where Tax=@CurrSale_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Category=@Item_Category";
                                    cmd = new SqlCommand(basicstru1, con);
                                    cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrSale_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Sale_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Category, MAX(Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Category";
                                    taxstructemp1 += " ) G ON B.Item_Category = G.Item_Category";
                                    taxstructemp1 += " WHERE G.Item_Category = @Item_Category";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                // Purchase tax variant for a newly logged category change.
                                if (cmbTAXTYPE.Text.Trim().Equals("PURCHASE TAX"))
                                {
                                    cmd.Parameters.Clear();
                                    string purchaseTax = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax where Purchase_Tax=@CurrPurchase_Tax and POS_Code=@POS_Code and Firm=@Firm and Item_Category=@Item_Category";
                                    cmd = new SqlCommand(purchaseTax, con);
                                    cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@CurrPurchase_Tax", cmbOTStruct.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    cmd.Parameters.Clear();
                                    string taxstructemp1 = " UPDATE A";
                                    taxstructemp1 += " SET A.Pur_Tax = G.GroupTax";
                                    taxstructemp1 += " FROM APOS_TempRate A";
                                    taxstructemp1 += " INNER JOIN APOS_Item_Master B ON A.Item_Code = B.Item_Code and A.POS_Code = B.POS_Code and A.Firm = B.Firm";
                                    taxstructemp1 += " INNER JOIN(";
                                    taxstructemp1 += " SELECT Item_Category, MAX(Purchase_Tax) AS GroupTax";
                                    taxstructemp1 += " FROM APOS_Item_Master WHERE POS_Code = @POS_Code AND Firm = @Firm";
                                    taxstructemp1 += " GROUP BY Item_Category";
                                    taxstructemp1 += " ) G ON B.Item_Category = G.Item_Category";
                                    taxstructemp1 += " WHERE G.Item_Category = @Item_Category";
                                    taxstructemp1 += " AND A.POS_Code = @POS_Code";
                                    taxstructemp1 += " AND A.Firm = @Firm";

                                    cmd = new SqlCommand(taxstructemp1, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                MessageBox.Show("Tax Structure Updated Successfully");
                                cmbPOS.Focus();
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Each statement above commits on its own, with no transaction around them, so any
                // write that ran before the failing one stays applied when this message appears.
                MessageBox.Show(ex.Message, "Error 643", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 647", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection whichever path ended the click, including a throw while it
                // was open.
                con.Close();
            }
        }
        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// KeyPreview is on for the form, so these keys reach this handler before the focused
        /// control.
        /// </summary>
        private void Change_TaxStructure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps Enter from reaching the control; SelectNextControl then
                // moves forward in tab order, only to tab-stop controls, including nested ones,
                // and wraps from the last to the first.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks before closing; Cancel leaves the form open and the handler returns.
                DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.OK)
                {
                    Close();
                }
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Checking the radio raises its CheckedChanged, which relabels and rebinds cmbGroup;
            // if it is already checked, no event fires and the list stays as it is.
            if (e.KeyCode == Keys.F1)
            {
                rbtnGROUP.Checked = true;
                cmbPOS.Focus();
            }

            // F2 works like F1 but switches to category mode.
            if (e.KeyCode == Keys.F2)
            {
                rbtnCATEGORY.Checked = true;
                cmbPOS.Focus();
            }
        }
        private void cmbOTStruct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled, so this combo's text changes only by
            // choosing from its list; the same applies to the other KeyPress handlers below.
            e.Handled = true;
        }
        private void cmbNTStruct_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbPOS_MouseClick(object sender, MouseEventArgs e)
        {
            // Hides the empty-field tooltip that btnSave_Click may have shown on this combo; the
            // three handlers below do the same for their combos.
            tooltip.Hide(cmbPOS);
        }
        private void cmbGroup_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbGroup);
        }
        private void cmbOTStruct_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbOTStruct);
        }
        private void cmbNTStruct_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbNTStruct);
        }
        /// <summary>
        /// Runs on every change of the POS text, including when Load binds the combo, and refreshes
        /// defloc and the group or category list for the current mode.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                // With no location assigned to this POS, defloc takes the firm default loaded in
                // Load; if that was also missing, defloc becomes null.
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // Neither bind query filters by POS code; the rebind mainly resets the group
                // selection to blank whenever the POS changes.
                if (rbtnGROUP.Checked == true)
                {
                    GRPBIND();
                }
                else
                {
                    CATBIND();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 769", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 773", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete produces no KeyPress character, so it is caught here in KeyDown.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as btnClose_Click.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        private void cmbTAXTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // As for cmbPOS, Delete is caught in KeyDown because it sends no KeyPress.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbTAXTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is discarded, so the tax type comes from the list; btnSave_Click compares it
            // with the two designer items.
            e.Handled = true;
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice moves; the check keeps only
        /// the newly checked one acting, so the list is rebound once per switch.
        /// </summary>
        private void rbtnGROUP_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGROUP.Checked == true)
            {
                label5.Text = "GROUP NAME";
                GRPBIND();
            }
        }
        private void rbtnCATEGORY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnCATEGORY.Checked == true)
            {
                // The label tells the user the shared combo now lists categories; CATBIND fills it
                // from the category column.
                label5.Text = "CATEGORY NAME";
                CATBIND();
            }
        }
    }
}
