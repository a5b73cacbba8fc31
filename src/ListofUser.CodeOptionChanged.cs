/*
 * Reloads the lookup grid dgvHELP when the code radio button becomes checked, choosing one query
 * by the form's caption text. Each matching caption block builds a SqlDataAdapter into the shared
 * da field and fills a fresh DataTable into dt. It then points the grid's existing first two
 * columns (three in one customer case) at the result's code and description columns and binds the
 * table. The shared fields pos, firm and session narrow several queries to a location, firm and
 * session, and every query runs on the one connection con. An error raised inside the try is shown
 * in a message box, and the connection is closed at the end.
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
        /// Runs on every change of rbtnCode's Checked state, both on and off, but does work only
        /// when it turns on. The caption tests below are separate if statements, not else-if, so
        /// each one is checked in turn; a caption listed in two blocks would load both, and the
        /// later binding would be what the grid shows. Matching uses C# string equality, so it is
        /// exact and case-sensitive: "Party Ledger Help" would not match the "PARTY LEDGER HELP"
        /// block.
        /// </summary>
        private void rbtnCode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Without this guard the grid would also be reloaded when the button is unchecked.
                if (rbtnCode.Checked)
                {
                    // Focus moves to the search box before any query runs, so it is there even if
                    // a query below fails and is reported.
                    this.ActiveControl = txtSearch;

                    // Customer lookups for billing, ledger and range captions list only customers
                    // whose Cust_Status is exactly "Active", ordered by code.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT" || Text == "SR CUST")
                    {
                        string c = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status=@Cust_Status Order By Cust_Code";
                        // The new adapter and table replace whatever da and dt held, so after this
                        // block those fields describe the list now bound to the grid. Fill opens
                        // con itself when it is closed and closes it again afterwards, so no
                        // explicit Open is needed.
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        da.Fill(dt);
                        // The grid's columns already exist and are reused for every lookup: the
                        // first two are retitled and pointed at the result columns by
                        // DataPropertyName, which must match the select list's column names
                        // exactly or that column shows no data.
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        // Binding selects the first row by default; clearing the selection leaves
                        // no row highlighted after each reload.
                        dgvHELP.ClearSelection();
                    }
                    // These captions can also show the customer identifier, depending on
                    // searchcustid.
                    if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement")
                    {
                        // searchcustid is compared as text, so only the exact string "True" picks
                        // the three-column list; "true", null or any other value falls to the
                        // two-column branch. That branch needs the grid to have at least three
                        // columns, or Columns[2] throws and the general catch shows the error.
                        if (searchcustid == "True")
                        {
                            string c = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Status=@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(c, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            // The identifier goes in column 2, the third grid column, so the
                            // code in column 0 is kept even after the customer-ID handler has
                            // renamed column 0 "Cust_ID".
                            dgvHELP.Columns[2].HeaderText = "Cust. ID.";
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // Same active-customer query as the first block, without
                            // Cust_Identifier.
                            string c = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status=@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(c, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Party lookups list only customers that appear in the settlement table,
                    // whatever their status, and also show how many there are.
                    if (Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book")
                    {
                        this.ActiveControl = txtSearch;
                        // The count is of distinct codes, while the grid below lists distinct
                        // code-and-name pairs, so the two can differ: a code C1 stored once with
                        // the name "A" and once with "A Ltd" counts as 1 but gives two grid rows.
                        string c = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(c, con);
                        // ExecuteScalar, unlike Fill, needs the connection opened by hand; it is
                        // closed straight after so the Fill below can open it itself, and if
                        // ExecuteScalar throws, the finally block still closes it. COUNT returns
                        // an int in SQL Server, which is why the result can be cast directly to
                        // int.
                        con.Open();
                        int NOR = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtNOR.Text = Convert.ToString(NOR);
                        // Disables the owner form. If this form was shown without an owner, Owner
                        // is null and this line throws NullReferenceException; the general catch
                        // shows its message, the list below is not loaded, and txtNOR keeps the
                        // count already written to it.
                        this.Owner.Enabled = false;
                        string d = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement order By Cust_Code";
                        da = new SqlDataAdapter(d, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                    }
                    // Item lookups across the purchase, transfer, stock and report screens list
                    // only active items of the current firm.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code" || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code" || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                    {
                        // Item codes are sorted by their letter prefix and then by the number
                        // after it, so "BR2" comes before "BR10", which plain text order would
                        // reverse. Codes that are not a prefix followed by digits only are still
                        // listed, and sort by plain text within their prefix.
                        string c = "select Item_Code,Description from APOS_Item_Master where Active='Y' and Firm=@Firm order by LEFT(Item_Code,CASE WHEN PATINDEX('%[0-9]%',Item_Code)>0 THEN PATINDEX('%[0-9]%',Item_Code)-1 ELSE LEN(Item_Code) END), CASE WHEN PATINDEX('%[0-9]%',Item_Code)>0 AND SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code),LEN(Item_Code)) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code),LEN(Item_Code))) END, Item_Code";
                        cmd = new SqlCommand(c, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Items drawn from purchase records at the current location; distinct removes
                    // repeats of the same code-and-description pair across purchases, so a code
                    // bought under two descriptions shows twice.
                    if (Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock")
                    {
                        string c = "select distinct  Item_Code,Item_Description from APOS_PurchaseMaster where Location=@Location and Active='Y'  order by Item_Code";
                        cmd = new SqlCommand(c, con);
                        // A null pos is sent as an empty string rather than as a null value, so
                        // the query still runs and returns only rows whose Location is an empty
                        // string.
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        txtSearch.Text = "";
                        // Items for the current POS code only, with the same empty-string handling
                        // of a null pos; distinct drops repeated code-and-description pairs.
                        string c = "select distinct Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Item_Code";
                        cmd = new SqlCommand(c, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        // Category lookups read the category table, whose code and description
                        // columns share their names with the purchase item columns; every category
                        // is listed, with no active filter.
                        string c = "select distinct Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(c, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help on Settlement Mode")
                    {
                        // This block and the UOM, supplier and day-book reference blocks after it
                        // take no parameters, so every row of their table is listed, ordered by
                        // code.
                        string c = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";
                        cmd = new SqlCommand(c, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help on UOM Code")
                    {
                        string c = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";
                        cmd = new SqlCommand(c, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                    {
                        string c = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";
                        cmd = new SqlCommand(c, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help for Reference No")
                    {
                        // Column 1 shows the day-book type, not a description, under the shared
                        // "Description" header.
                        string c = "select Reference_No, DayBook_Type from APOS_DayBook_Management order by Reference_No";
                        cmd = new SqlCommand(c, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "DayBook_Type";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Employee Id help for EM")
                    {
                        // This employee list has no status filter, so inactive employees appear
                        // too; the next block lists only those whose Status is 'Active'.
                        string c = "select Employee_Id, Employee_Name from AUTO_Employee order by Employee_Id";
                        cmd = new SqlCommand(c, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Active employees only, for the purchase, transfer and attendance captions.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt")
                    {
                        string c = "select Employee_Id, Employee_Name from AUTO_Employee where Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(c, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        // Each reference number is joined with its Turn_UOM and Remark, separated
                        // by commas, into one column still named Reference_No, so "R1", "KG" and
                        // "ok" give "R1,KG,ok". DISTINCT and the ordering apply to that joined
                        // text, so one reference with two different remarks gives two rows. Under
                        // SQL Server's default null handling, a NULL Turn_UOM or Remark makes the
                        // whole joined value NULL.
                        string c = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No, Date from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        // The transfer, purchase, wastage and return reference lookups from here
                        // on all narrow to the current location, session and firm.
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        string c = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        // Internal transfers are matched on their source location, From_Location,
                        // against pos.
                        string c = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        // Purchase entries of type "PE" only; the next block runs the same query
                        // with "PNE". The status test uses <>, so rows with a NULL PESTATUS are
                        // left out along with cancelled ones, because a comparison with NULL is
                        // never true.
                        string c = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        string c = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PNE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        // Wastage and return references are filtered on POS_Code rather than
                        // Location, both taken from pos.
                        string c = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        // Purchase orders have no type or status filter, so every order for the
                        // location, session and firm is listed.
                        string c = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        string c = "select distinct Reference_No,Date from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(c, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // SqlException has to be caught before the general Exception, since C# rejects a
                // catch that an earlier one already covers; both handlers show only the message
                // text.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after any caught error, so a connection left open by a
                // failed ExecuteScalar is closed; closing an already closed SqlConnection does
                // nothing, so the normal path is unaffected.
                con.Close();
            }
        }
    }
}
