/*
 * Fills a shared lookup grid when the ListofUser form loads, choosing what to list from the window
 * title it copies out of set. Two settings queries run first: one decides whether customer
 * identifiers are shown and the other whether lookups open in description order. The description
 * path puts the name or description in grid column 0 and sorts by it; the code path puts the code
 * in column 0 and sorts by code where it orders at all. Each title test is its own if rather than
 * an else-if, so every test that matches runs, in order. Each matching block writes a row count
 * into txtNOR and then binds a newly filled DataTable to dgvHELP, reusing the shared da, cmd, dt
 * and con fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs once as the form loads. A title that matches none of the literal tests below leaves
        /// dgvHELP unbound and txtNOR unchanged, and no message is shown. Nothing here reads the
        /// grid back, so the only outputs are the grid binding, the txtNOR text, the radio button
        /// captions and the visibility of rbtnCustId.
        /// </summary>
        private void ListofUser_Load(System.Object sender, System.EventArgs e)
        {
            // Text is both the window caption and the selector for every block below. C# string ==
            // is ordinal and case-sensitive, so a value in set such as "item code help" instead of
            // "Item Code Help" matches no test.
            Text = set;
            // Focus is placed on the search box before any query runs, so it is already there if a
            // query fails and the catch below shows a message.
            ActiveControl = txtSearch;

            // All database work sits inside this try. The first exception stops every block after
            // it, shows its message, and leaves the grid with whatever the last successful block
            // bound, or unbound if none had run yet.
            try
            {
                // The identifier radio button starts hidden. Only the customer blocks for POS
                // Billing, Customer Profile and the AR settlement customer help show it, and only
                // when the identifier flag read next is "True".
                rbtnCustId.Visible = false;

                {
                    // Reads one settings flag. Only the first row's Active value is kept, as text.
                    // Later tests compare it with == "True", so any other text, including the same
                    // word in a different letter case, counts as off.
                    string st1 = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise'";
                    da = new SqlDataAdapter(st1, con);
                    ds = new DataSet();
                    // SqlDataAdapter.Fill opens con itself when it is closed and closes it again
                    // afterwards. For that reason only the ExecuteScalar count calls below open
                    // and close the connection explicitly.
                    da.Fill(ds, "APOS_Attributes");
                    if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                    {
                        searchcustid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    }
                    else
                    {
                        // With no settings row, the identifier column stays off, the same as a
                        // stored value other than "True".
                        searchcustid = "False";
                    }
                }
                {
                    // Reads the default lookup order. The query has no WHERE clause and no ORDER
                    // BY, so when the table holds several rows, the one the server returns first
                    // decides, and that choice has no fixed order.
                    string st1 = "select User_Help from APOS_UserHelp";
                    da = new SqlDataAdapter(st1, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_UserHelp");
                    if (ds.Tables["APOS_UserHelp"].Rows.Count > 0)
                    {
                        usersrch = ds.Tables["APOS_UserHelp"].Rows[0]["User_Help"].ToString();
                    }
                    else
                    {
                        // A missing row means code order. Nothing here sets rbtnDesc.Checked to
                        // false, so any check it already carries before load still stands.
                        usersrch = "Code";
                    }
                    // Only the exact text "Description" switches to description order. "Code", an
                    // empty value or anything else leaves rbtnDesc as it was.
                    if (usersrch == "Description")
                        rbtnDesc.Checked = true;
                }

                // Picks the layout for the rest of the method. This branch shows the description
                // in column 0 and the code in column 1 and sets both headers. The else branch
                // shows the code first and, except in the reference-number blocks, leaves the
                // headers as they already are.
                if (rbtnDesc.Checked == true)
                {

                    ActiveControl = txtSearch;

                    // Customer lookups in description order. In this order these titles, including
                    // Bill Modify, Bill Operation and SR CUST, list only Active customers. In code
                    // order those three titles list customers of every status.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT" || Text == "SR CUST")
                    {
                        ActiveControl = txtSearch;
                        // count(*) always returns exactly one row, so ExecuteScalar yields a
                        // number and Convert.ToInt32 never receives null. The filter matches the
                        // one used for the listed rows, so txtNOR equals the number of customers
                        // shown.
                        string st = "select count(*) from APOS_Customer where Cust_Status=@Cust_Status";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                        // Open and Close bracket only the scalar call. If ExecuteScalar throws,
                        // Close is skipped here and the finally block closes the connection
                        // instead.
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status=@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;

                        // This query decides what the grid finally shows for these titles:
                        // Cust_Name in column 0 under a Description header and Cust_Code in column
                        // 1 under Code, with rows in name order.
                        string st2 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status=@Cust_Status order by Cust_Name ";
                        da = new SqlDataAdapter(st2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Customer lookups for billing, profile and AR settlement. These are the only
                    // blocks that can add an identifier column, and they do so only when
                    // searchcustid is exactly "True".
                    if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement")
                    {
                        if (searchcustid == "True")
                        {
                            // Columns.Add appends a third column named Cust_ID, so columns 0 and 1
                            // still hold name and code. The new column must exist before the
                            // identifier mapping below can find it by name.
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            rbtnCustId.Visible = true;

                            ActiveControl = txtSearch;
                            string st = "select count(*) from APOS_Customer where Cust_Status=@Cust_Status";
                            cmd = new SqlCommand(st, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            txtNOR.Text = count.ToString();

                            // Cust_Identifier is selected only on this path. It needs the column
                            // added above to have somewhere to appear.
                            string st1 = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Status=@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns["Cust_ID"].HeaderText = "Cust. ID.";
                            dgvHELP.Columns["Cust_ID"].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                        }
                        else
                        {
                            // Same count and Active filter as the identifier path, but with no
                            // third column. rbtnCustId stays hidden, as set at the start.
                            ActiveControl = txtSearch;
                            string st = "select count(*) from APOS_Customer where Cust_Status=@Cust_Status";
                            cmd = new SqlCommand(st, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            txtNOR.Text = count.ToString();

                            string st1 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status=@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                        }
                    }

                    // Party lookups built from the AR settlement table rather than the customer
                    // master. The count is of distinct codes, but the list is of distinct name and
                    // code pairs. For example, code C1 stored once as "Ann" and once as "Ann K"
                    // counts as 1 but lists 2 rows.
                    if (Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book")
                    {
                        ActiveControl = txtSearch;
                        string st = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        // DISTINCT folds the many settlement rows for one customer into a single
                        // line per name and code pair, ordered by name.
                        string st1 = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(st1, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Item lookups limited to Active='Y' items of the current firm, with the
                    // description in column 0 and rows in description order.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code" || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code" || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                    {

                        ActiveControl = txtSearch;
                        // firm is passed as a parameter rather than joined into the text. The
                        // count uses the same filter as the list, but the list's DISTINCT can make
                        // it shorter when a description and code pair repeats.
                        string st = "select count(*) from APOS_Item_Master where Active='Y' and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        // The command is built first so that @Firm travels with it. The adapter
                        // adopts it as its SelectCommand. This parameter list is separate from the
                        // count command's list, which is why @Firm is added again.
                        string st1 = "select distinct Description,Item_Code from APOS_Item_Master where Active='Y' and Firm=@Firm order by Description";
                        cmd = new SqlCommand(st1, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Item lookups for the billing screens, limited to active items of the current
                    // POS code. txtNOR here reports every row of APOS_Item_Master, while the grid
                    // lists only the active rows for that POS code.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Description";
                        cmd = new SqlCommand(st1, con);
                        // pos ?? string.Empty keeps the parameter value non-null. A C# null given
                        // to AddWithValue leaves the parameter with no value, which SqlClient
                        // rejects. An empty string runs and matches only items whose POS_Code is
                        // empty.
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? string.Empty);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Items come from APOS_PurchaseMaster for the current location, not from the
                    // item master. The count includes inactive rows at that location, while the
                    // list keeps only Active='Y' rows.
                    if (Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_PurchaseMaster where Location=@Location";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? string.Empty);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        // This table names its description column Item_Description, so column 0 is
                        // bound to that name instead of Description.
                        string st1 = "select distinct Item_Description,Item_Code from APOS_PurchaseMaster where Location=@Location and Active='Y' order by Item_Description";
                        cmd = new SqlCommand(st1, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? string.Empty);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Three category titles share one unfiltered block here. The count and the
                    // list cover the same rows of APOS_Item_Category_Master.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Settlement modes, unfiltered and in description order. ClearSelection after
                    // binding leaves no row highlighted.
                    if (Text == "Help on Settlement Mode")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Settlement_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Units of measure from AUTO_UOM with no filter. The count and the list cover
                    // the same rows.
                    if (Text == "Help on UOM Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "UOM_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Supplier lookups from the unfiltered supplier master. The code-order branch
                    // also accepts the CheckList supplier titles and the From and To Supplier Wise
                    // Code titles. Those four are not tested here, so in description order they
                    // bind nothing.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // In this order the day book list covers every row, sorted by type. The
                    // code-order branch narrows the same lookup to the current POS code and
                    // dbtype.
                    if (Text == "Help for Reference No")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_DayBook_Management";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();


                        // DayBook_Type fills the Description column and Reference_No the Code
                        // column, so the grid reads type first, then reference.
                        string st1 = "select DayBook_Type,Reference_No from APOS_DayBook_Management order by DayBook_Type";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "DayBook_Type";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // This employee help lists every employee whatever their status. The next
                    // block lists only those with Status='Active'.
                    if (Text == "Employee Id help for EM")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Id";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Active employees only, ordered by name. The count uses the same Status
                    // filter, so txtNOR matches the rows shown.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from AUTO_Employee where Status='Active'";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Employee_Name,Employee_Id from AUTO_Employee where Status='Active' order by Employee_Name";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Id";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Transfer issue references for the current location, session and firm. The
                    // same three parameters are added to both the count command and the adapter
                    // command, because each command has its own parameter list.
                    if (Text == "Help Ref No for Transfer Issue")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        // The radio captions are changed to match what this block lists: Reference
                        // No and Date instead of code and description. Only the captions change;
                        // which button is checked stays as decided above.
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // Each listed reference is built as Reference_No, Turn_UOM and Remark
                        // joined with commas and aliased back to Reference_No so the column
                        // binding still finds it. For example, R5, KG and Urgent give
                        // "R5,KG,Urgent". Under SQL Server's default null handling, a NULL in any
                        // part makes the whole value NULL.
                        string st1 = "select distinct Date,Reference_No+','+Turn_UOM+','+Remark as Reference_No from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    // Transfer receipt references, filtered and labeled like the issue block but
                    // with the bare Reference_No, not a combined string.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    // Internal transfers are filtered on From_Location, matched against pos, so
                    // only transfers sent from this location are listed.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    // Purchase entry references of type "PE" that are not cancelled. The count
                    // comes from APOS_PETotal, through its PETType and Status columns, while the
                    // rows come from APOS_PurchaseEntry, through PEType and PESTATUS. txtNOR
                    // therefore reflects the totals table.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {

                        ActiveControl = txtSearch;
                        // Status<>@Status is never true when Status is NULL, so rows with no
                        // status are left out of the count, just as rows with a NULL PESTATUS are
                        // left out of the list.
                        string st = "select count(*) from APOS_PETotal where Location=@Location and PETType=@PETType and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@PETType", "PE");
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        // DISTINCT on the entry number and reference pair collapses repeated rows
                        // for the same entry into one grid line, ordered by entry number.
                        string st1 = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Identical in shape to the purchase entry block but with type "PNE" in both
                    // the count and the list.
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_PETotal where Location=@Location and PETType=@PETType and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@PETType", "PNE");
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        string st1 = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PNE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Wastage records store the location in POS_Code, so pos is matched against
                    // that column here rather than against a Location column.
                    if (Text == "Reference No Help for Wastage")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase order references for both purchase order titles. The code caption
                    // here ends with a period, unlike the other reference blocks.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        string st1 = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Return references, filtered on POS_Code, session and firm and ordered by
                    // date, with Date in column 0.
                    if (Text == "Reference No Help for Return")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Date,Reference_No from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }
                else
                {
                    // Customer lookups in code order, Active customers only. Bill Modify, Bill
                    // Operation and SR CUST are absent from this test and are handled further down
                    // without a status filter.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Customer where Cust_Status=@Cust_Status";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status=@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        da.Fill(dt);
                        // HeaderText is not set in this branch, so columns 0 and 1 keep the
                        // captions they already carry. Only the data mapping flips so that the
                        // code comes first.
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    // The code-order counterpart of the identifier-aware customer block.
                    // rbtnCustId is shown and the column added only when searchcustid is exactly
                    // "True".
                    if (Text == "Customer Profile" || Text == "POS Billing" || Text == "Customer Code Help for AR Settlement")
                    {

                        if (searchcustid == "True")
                        {
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            rbtnCustId.Visible = true;

                            ActiveControl = txtSearch;
                            string st = "select count(*) from APOS_Customer where Cust_Status=@Cust_Status";
                            cmd = new SqlCommand(st, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            txtNOR.Text = count.ToString();

                            // The identifier is listed third, with rows ordered by code rather
                            // than by name as in the description branch.
                            string st1 = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Status=@Cust_Status order by Cust_Code";
                            cmd = new SqlCommand(st1, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                            da = new SqlDataAdapter(cmd);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            // Index 2 points to the Cust_ID column appended above when the grid
                            // holds two columns before the Add. The description branch maps the
                            // same column by its name instead.
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            ActiveControl = txtSearch;
                            string st = "select count(*) from APOS_Customer where Cust_Status=@Cust_Status";
                            cmd = new SqlCommand(st, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            txtNOR.Text = count.ToString();

                            string st1 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status=@Cust_Status order by Cust_Code";
                            cmd = new SqlCommand(st1, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                            da = new SqlDataAdapter(cmd);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }


                    // The same distinct-code count and distinct name-code list as the description
                    // path, but with code first and rows ordered by code.
                    if (Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement order By Cust_Code";
                        da = new SqlDataAdapter(st1, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;

                    }

                    // These three titles list customers of every status here, and the count
                    // matches that unfiltered set.
                    if (Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "SR CUST")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Customer";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Cust_Code,Cust_Name from APOS_Customer order by Cust_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    // Item lookups with no firm or POS filter. The count covers the whole item
                    // master, while the list keeps only Active='Y' items, code first and ordered
                    // by code.
                    if (Text == "Help for Change Item Code" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code ";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // A second set of item titles with the same unfiltered queries and code-first
                    // layout as the block above.
                    if (Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item")
                    {
                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Item lookups for the current firm. The count and the list apply the same
                    // Active and Firm filters. The ordering below sorts each code by its leading
                    // letters and then by the number that follows them.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code" || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code" || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status")
                    {
                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Master where Active='Y' and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        // A code with no digit sorts by its whole text as the prefix. A code like
                        // "A1B", whose tail after the first digit is not all digits, gets no number
                        // and is ordered within its prefix by the full code. A digit run longer
                        // than INT allows still fails.
                        string st1 = @"select Item_Code,Description from APOS_Item_Master where Active='Y' and Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CASE WHEN RTRIM(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,RTRIM(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)))) END, Item_Code";
                        // With that ordering, ITM2 sorts before ITM10: both have prefix ITM and 2
                        // < 10, where plain text order would put ITM10 first. An all-letter code
                        // such as ITM gets an empty tail, which converts to 0. A non-numeric tail
                        // gives NULL, which SQL Server sorts before every number in ascending
                        // order.
                        cmd = new SqlCommand(st1, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase master items at the current location, code first. pos ??
                    // string.Empty keeps both parameters valued when pos is null.
                    if (Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_PurchaseMaster where Location=@Location";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? string.Empty);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select distinct Item_Code,Item_Description from APOS_PurchaseMaster where Location=@Location and Active='Y' order by Item_Code";
                        cmd = new SqlCommand(st1, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? string.Empty);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                    }

                    // The combo item help lists active items from the whole master with no firm or
                    // POS filter, ordered by code.
                    if (Text == "Item Code Help Combo")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Billing item lookups in code order, restricted to the current POS code. The
                    // count here covers every item in the master, while the list shows only active
                    // items for the POS code.
                    if (Text == "Item Code for Bill Modify" || Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' and POS_Code=@POS_Code order by Item_Code";
                        cmd = new SqlCommand(st1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? string.Empty);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Categories for the plain "Category" title, code first, with no filter.
                    if (Text == "Category")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The same category query for the "Help on Category Code" title.
                    if (Text == "Help on Category Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The same category query again for the "Help for Category Code" title.
                    if (Text == "Help for Category Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Supplier lookups in code order. This test accepts four titles the
                    // description branch does not: the CheckList and Supplier Wise Code ones.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Settlement modes with the code first, ordered by Settlement_Code.
                    if (Text == "Help on Settlement Mode")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Units of measure with the code first, ordered by UOM_Code.
                    if (Text == "Help on UOM Code")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Day book references narrowed to the current POS code and dbtype, with no
                    // ORDER BY, so the row order is whatever the server returns. txtNOR still
                    // counts the whole day book table.
                    if (Text == "Help for Reference No")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_DayBook_Management";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();
                        // dbtype ?? string.Empty, like pos, keeps the parameter valued. A null
                        // dbtype then matches only rows whose DayBook_Type is empty.
                        string st1 = "select Reference_No,DayBook_Type from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type";
                        cmd = new SqlCommand(st1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? string.Empty);
                        cmd.Parameters.AddWithValue("@DayBook_Type", dbtype ?? string.Empty);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].DataPropertyName = "DayBook_Type";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Every employee, whatever their status, with the id first and ordered by id.
                    if (Text == "Employee Id help for EM")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Employee_Id,Employee_Name from AUTO_Employee order by Employee_Id";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Active employees only, with the id first and ordered by id.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from AUTO_Employee where Status='Active'";
                        cmd = new SqlCommand(st, con);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        string st1 = "select Employee_Id,Employee_Name from AUTO_Employee where Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(st1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Transfer issue references with the reference first. Unlike the description
                    // branch, the list query has no ORDER BY, so the row order is not fixed.
                    if (Text == "Help Ref No for Transfer Issue")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // The same comma-joined reference as in description order, for example
                        // "R5,KG,Urgent". A NULL part still gives a NULL reference under the
                        // default setting.
                        string st1 = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No,Date from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The reference-number blocks set both headers explicitly because their
                        // columns, Reference No and Date, differ from the Code and Description
                        // captions the master-data lookups leave in place.
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    // Transfer receipt references, reference first, with no ORDER BY.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Reference_No,Date from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    // Internal transfers sent from this location, matched on From_Location,
                    // reference first and unordered.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Reference_No,Date from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Non-cancelled "PE" purchase entries. As in description order, the count
                    // comes from APOS_PETotal and the rows from APOS_PurchaseEntry.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_PETotal where Location=@Location and PETType=@PETType and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@PETType", "PE");
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        // No ORDER BY here, so the distinct reference and entry-number pairs
                        // arrive in whatever order the server produces.
                        string st1 = "select distinct Reference_No,Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseEntry No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The "PNE" counterpart of the purchase entry block, with the same two tables
                    // and the same exclusion of cancelled and NULL-status rows.
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_PETotal where Location=@Location and PETType=@PETType and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@PETType", "PNE");
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        string st1 = "select distinct Reference_No,Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PNE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseEntry No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Wastage references for this POS code, session and firm, reference first and
                    // unordered.
                    if (Text == "Reference No Help for Wastage")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase order references with the reference first. The PurchaseOrder No
                    // header is set to match the second column.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        string st1 = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseOrder No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Return references for this POS code, session and firm, reference first and
                    // unordered.
                    if (Text == "Reference No Help for Return")
                    {

                        ActiveControl = txtSearch;
                        string st = "select count(*) from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        txtNOR.Text = count.ToString();

                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string st1 = "select distinct Reference_No,Date from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(st1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }



            }


            catch (SqlException ex)
            {
                // A database error stops the remaining blocks and shows the server's message. The
                // grid keeps any binding made before the failure.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                // Any other error, such as a column index that does not exist in dgvHELP, is
                // reported the same way without closing the form.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                // Runs on success and on failure. It closes a connection left open when
                // ExecuteScalar throws between Open and Close, and SqlConnection.Close on an
                // already closed connection does nothing.
                con.Close();
            }
        }
    }
}
