/*
 * Refills the lookup grid dgvHELP when the user picks one of two search options on this help form.
 * The description option compares the window title with fixed lists of titles, runs the matching
 * query, and binds its description and code columns to grid columns 0 and 1. The customer-ID
 * option does this only for three customer titles, loading an identifier-ordered list into three
 * columns. Both handlers reuse the form's shared connection con and the fields da, dt and cmd, so
 * each run replaces the grid's previous data table. Grid columns 0, 1 and, for customer views, 2
 * must already exist before either handler runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs on every change to the radio button, both when it becomes checked and when it is
        /// cleared.
        /// </summary>
        private void rbtnDesc_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Work happens only when the button is checked. Clearing it, such as when the
                // customer-ID option is chosen, changes nothing here.
                if (rbtnDesc.Checked)
                {
                    // Focus moves to the search box so the user can start typing once the list
                    // reloads.
                    this.ActiveControl = txtSearch; 
                    // These titles all show active customers by name with their codes. The title
                    // checks below are separate if statements, not an else-if chain. A title found
                    // in two lists runs both blocks, and the grid keeps whatever the later block
                    // binds.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT" || Text == "SR CUST")
                    {
                        // The search text is cleared so it does not apply to the freshly loaded
                        // list.
                        txtSearch.Text = ""; 
                        string select = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status=@Cust_Status order by Cust_Name ";
                        // Replaces the shared adapter. Other code on the form that reads da or dt
                        // then sees this query's results.
                        da = new SqlDataAdapter(select, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        // Fill opens con itself if it is closed and closes it again afterwards, so
                        // this branch needs no explicit Open or Close.
                        da.Fill(dt);
                        // Columns are rebound by DataPropertyName. Headers stay "Description" and
                        // "Code" whatever the source columns are called, so code that reads the
                        // grid by index finds the name in 0 and the code in 1.
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // These three titles can also search by customer identifier, so their layout
                    // depends on the searchcustid flag.
                    if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement")
                    {
                        // The flag is a string, and only the exact text "True" selects the
                        // three-column layout. Any other value, including "true" or null, takes
                        // the else branch.
                        if (searchcustid == "True")
                        {
                            // Cust_Identifier is fetched as well, so column 2 can show it next to
                            // the name and code.
                            string select = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Status=@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(select, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            // The identifier goes in column 2, the third grid column, so the
                            // name in column 0 is kept even after the customer-ID handler below
                            // has renamed column 0 "Cust_ID".
                            dgvHELP.Columns[2].HeaderText = "Cust. ID.";
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            // Binding happens after all DataPropertyName values are set, so each
                            // column picks up its source field when the table is attached.
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // Same two-column customer list as the first customer block, ordered
                            // by name.
                            string select = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status=@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(select, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }

                    // Party help lists only customers that appear in the AR settlement table, not
                    // the customer master.
                    if (Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book")
                    {
                        this.ActiveControl = txtSearch;
                        // Counts distinct customer codes in the settlement table. For example, 3
                        // rows for code C1 and 2 rows for C2 give 2.
                        string str = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(str, con);
                        // ExecuteScalar needs an open connection, unlike Fill, so con is opened
                        // here and closed right after the count.
                        con.Open();
                        // COUNT always returns one non-null int row, so the direct cast to Int32
                        // gets a value even when the table is empty, giving 0.
                        Int32 count = (Int32)cmd.ExecuteScalar();
                        con.Close();
                        // The record count goes to txtNOR before the list itself is loaded.
                        txtNOR.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // The owning form is disabled while this help is open, and nothing in this
                        // handler enables it again.
                        Owner.Enabled = false;
                        // Distinct is applied to the name and code pair, so one code stored with
                        // two spellings of its name appears twice.
                        string select = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(select, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Item help by description for this firm. The list covers many report and
                    // entry screens that all use the same item master query.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code" || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code" || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                    {
                        txtSearch.Text = "";
                        // Only active items ('Y') of the current firm are listed. Distinct removes
                        // repeated description and code pairs.
                        string selcm = "select distinct Description,Item_Code from APOS_Item_Master where Active='Y' and Firm=@Firm order by Description";
                        cmd = new SqlCommand(selcm, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // The adapter is built from the command, so the @Firm parameter added on
                        // cmd goes with the select.
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Stock help reads items from the purchase master for this location rather
                    // than from the item master.
                    if (Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock")
                    {
                        txtSearch.Text = "";
                        string selcm = "select distinct Item_Description,Item_Code from APOS_PurchaseMaster where Location=@Location and Active='Y' order by Item_Description ";
                        cmd = new SqlCommand(selcm, con);
                        // When pos is null an empty string is sent instead, because a parameter
                        // holding a plain null has no value and SQL Server rejects the command. An
                        // empty location simply matches no rows.
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Billing and refund item help filters by POS code, not by firm as the item
                    // list above does.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        txtSearch.Text = "";
                        string selcm = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Description";
                        cmd = new SqlCommand(selcm, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Category help lists every category without an active or firm filter.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        txtSearch.Text = "";
                        string selcm = "select distinct Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(selcm, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Settlement modes are listed with their codes, unfiltered and ordered by
                    // description.
                    if (Text == "Help on Settlement Mode")
                    {
                        txtSearch.Text = "";
                        string selset = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(selset, con);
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
                    // Units of measure come from the AUTO_UOM table, unfiltered.
                    if (Text == "Help on UOM Code")
                    {
                        txtSearch.Text = "";
                        string select = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(select, con);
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
                    // Supplier help for all supplier titles uses one unfiltered query ordered by
                    // supplier name.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                    {
                        txtSearch.Text = "";
                        string selsup = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(selsup, con);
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
                    // Day book entries: column 0 shows the day book type, and column 1 shows the
                    // reference number as the code.
                    if (Text == "Help for Reference No")
                    {
                        txtSearch.Text = "";
                        string select = "select DayBook_Type,Reference_No from APOS_DayBook_Management order by DayBook_Type";
                        cmd = new SqlCommand(select, con);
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
                    // This title lists every employee, whatever their status, unlike the next
                    // block, which keeps only active ones.
                    if (Text == "Employee Id help for EM")
                    {
                        txtSearch.Text = "";
                        string select = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(select, con);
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
                    // "Employee Help for Purchase Entry" and "Employee Help for Purchase Non
                    // Entry" also appear in the item list above. For those titles the item query
                    // runs first, then this block rebinds the grid to employees.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt")
                    {
                        txtSearch.Text = "";
                        // Status is compared with the literal 'Active' inside the SQL, not through
                        // a parameter as the customer queries do.
                        string selbb = "select Employee_Name,Employee_Id from AUTO_Employee where Status='Active' order by Employee_Name";
                        cmd = new SqlCommand(selbb, con);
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
                    // Transfer issue references are limited to the current location, session and
                    // firm.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        txtSearch.Text = "";
                        // The reference, unit and remark are joined with commas and aliased
                        // Reference_No so column 1 binds to them. For example, R1, KG and ok give
                        // "R1,KG,ok". With SQL Server's default null handling, a null in any of
                        // the three makes the whole value null.
                        string selbb = "select distinct Date,Reference_No+','+Turn_UOM+','+Remark as Reference_No from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(selbb, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Columns 0 and 1 get date and reference headers here instead of
                        // Description and Code.
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        txtSearch.Text = "";
                        // Unlike the issue list, receipts show the bare reference number with no
                        // unit or remark.
                        string selbb = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(selbb, con);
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
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        txtSearch.Text = "";
                        // Internal transfers are filtered on From_Location, the sending location,
                        // using pos.
                        string selbb = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(selbb, con);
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
                    // Purchase entry references use type "PE" and leave out cancelled entries, for
                    // both the entry screen and its report.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        txtSearch.Text = "";
                        // PESTATUS<>@PESTATUS also drops rows where PESTATUS is null, because a
                        // comparison with null is not true in SQL.
                        string selrefpe = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(selrefpe, con);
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
                    // Same query as the purchase entry block, but with type "PNE", so only
                    // non-entry purchases are listed.
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        txtSearch.Text = "";
                        string selrefpe = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(selrefpe, con);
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
                    if (Text == "Reference No Help for Wastage")
                    {
                        txtSearch.Text = "";
                        // Wastage references are filtered on POS_Code, which is given the same pos
                        // value the other lists use as Location.
                        string selwas = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(selwas, con);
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
                    // Purchase order references, used both on the order screen and when picking an
                    // order inside purchase entry.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        txtSearch.Text = "";
                        string selorder = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(selorder, con);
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
                    // Returns are filtered on POS_Code, session and firm, like wastage.
                    if (Text == "Reference No Help for Return")
                    {
                        txtSearch.Text = "";
                        string selwas = "select distinct Date,Reference_No from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(selwas, con);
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
            }
            catch (SqlException ex)
            {
                // A database error stops the remaining title checks. The exception is only turned
                // into a string, so the grid keeps whatever it was last bound to.
                string x = ex.ToString();
            }
            catch (Exception ex)
            {
                // Any other error, such as a missing grid column index, is handled the same way as
                // a database error.
                string x = ex.ToString();
            }
            finally
            {
                // Runs on every path, so con is closed even if the party count's ExecuteScalar
                // threw while the connection was open. Closing an already closed SqlConnection
                // does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// Switches the customer lookups to an identifier-first view. It applies only to the three
        /// titles that the description option also handles through the searchcustid flag.
        /// </summary>
        private void rbtnCustId_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the description handler, focus moves to the search box whether the button
                // was checked or cleared.
                this.ActiveControl = txtSearch;
                // CheckedChanged also fires when this button is cleared, so the reload happens
                // only when it becomes checked.
                if (rbtnCustId.Checked)
                {
                    if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement")
                    {
                        // The identifier comes first and sets the order, so rows are sorted by
                        // Cust_Identifier instead of by name.
                        string selcustid = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer where Cust_Status=@Cust_Status order By Cust_Identifier";
                        da = new SqlDataAdapter(selcustid, con);
                        // Only active customers are listed, the same filter the description option
                        // uses.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        // Fill manages con itself here. This handler has no finally block, and
                        // none of its calls opens the connection directly.
                        da.Fill(dt);
                        // Column 0 is renamed "Cust_ID" to mark it as the identifier column.
                        dgvHELP.Columns[0].Name = "Cust_ID";
                        // The header and source of column 0 now show the identifier, where the
                        // description option had shown the name.
                        dgvHELP.Columns[0].HeaderText = "Cust. ID.";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Identifier";
                        dgvHELP.Columns[1].Name = "Code";
                        // Column 1 keeps the customer code in both options, so reading the code
                        // from index 1 works either way.
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].Name = "Description";
                        // Column 2 takes the customer name here. The name-ordered branch above
                        // puts the name in column 0, so the column meanings differ between the two
                        // options.
                        dgvHELP.Columns[2].HeaderText = "Description";
                        dgvHELP.Columns[2].DataPropertyName = "Cust_Name";
                        // The table is attached only after all three columns are remapped, so
                        // binding uses the new source fields.
                        dgvHELP.DataSource = dt;
                        // Clearing the selection stops a first row from looking chosen before the
                        // user picks one.
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException ex)
            {
                // A database error is turned into a string and dropped, and the grid keeps its
                // earlier binding.
                string x = ex.ToString();
            }
            catch (Exception ex)
            {
                // Other errors, such as the grid having fewer than three columns, are dropped the
                // same way.
                string x = ex.ToString();
            }
        }
    }
}
