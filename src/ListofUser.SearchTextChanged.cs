/*
 * Looks up records as the user types and shows the matches in the dgvHELP grid. The form's caption
 * (Text) picks which table and filters are used. Each if block tests its own captions, and no
 * caption appears in two blocks, so at most one query runs per call. Inside a block, the checked
 * radio button picks the column that is matched against the trimmed txtSearch text and shown
 * first. With no radio button checked, the code column is used. Each run replaces the shared da,
 * dt and cmd objects, reads con, pos, firm, session and searchcustid, and ends in the finally
 * block, which closes con.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration.Install;

namespace POS 
{
     public partial class ListofUser : Form
    {
         
    /// <summary>
    /// Handles TextChanged on txtSearch, so every keystroke, paste or change made in code re-runs
    /// the lookup. The result depends on three values read at call time: the form caption, which
    /// radio button is checked, and txtSearch.Text after trimming. Each caption comparison is an
    /// exact, case-sensitive string match. A caption spelled even slightly differently, for example
    /// "item code help", matches no block, so nothing is queried and the grid keeps its previous
    /// rows. To add a lookup, add a new caption test below with its own query.
    /// </summary>
    private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Every query sits inside this single try so that the finally block at the end runs
            // however a branch finishes, whether Fill returns normally or throws because of a
            // connection or SQL problem.
            try
            {
                // These thirteen captions share one customer search against APOS_Customer, limited
                // to rows whose Cust_Status equals "Active". This block never shows
                // Cust_Identifier, whatever searchcustid holds. Only the block for POS Billing and
                // Customer Profile further down consults that flag. So a caption moved from here
                // to there would change the number of grid columns the calling screen sees.
                if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT" || Text == "SR CUST")
                {
                    // Code mode matches on Cust_Code and lists the code first, so the first grid
                    // column is the one the user searched on.
                    if (rbtnCode.Checked == true)
                    {
                        // The server builds a contains pattern around the parameter, so the typed
                        // text is never spliced into the SQL string. Typing "12" finds codes such
                        // as "C120" and "A012". An empty or all-blank box becomes '%%', which
                        // lists every active customer whose Cust_Code is not NULL. A % or _ typed
                        // by the user still acts as a wildcard inside the pattern.
                        string query55 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Code";
                        // The SqlDataAdapter(string, SqlConnection) constructor creates the
                        // SelectCommand from the query text. That is why parameters in this block
                        // are added through da.SelectCommand rather than through a separate cmd
                        // object, as later blocks do.
                        da = new SqlDataAdapter(query55, con);
                        // Trim removes only leading and trailing whitespace. For example, "  C1 "
                        // searches for "C1", while a space between words stays part of the
                        // pattern.
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        // The status is passed as a parameter with the value "Active". Customers
                        // with any other status, or a NULL status, never appear, even when the
                        // search box is empty.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        // A fresh DataTable for each run keeps rows from the previous keystroke
                        // out of the grid. Reusing dt would make Fill add the new rows to the old
                        // ones.
                        dt = new DataTable();
                        // Fill opens con if it is closed and closes it again when done. If con was
                        // already open, Fill leaves it open, which is one reason the finally block
                        // closes it explicitly.
                        da.Fill(dt);
                        // Assigning the new table replaces the grid's whole contents, so the
                        // columns shown follow the select list. In this branch that means
                        // Cust_Code, then Cust_Name.
                        dgvHELP.DataSource = dt;
                        // Clearing the selection after binding means no row appears chosen once
                        // the list refreshes. The user has to pick a row explicitly after each
                        // keystroke.
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Description mode swaps the column order so Cust_Name comes first and
                        // sorts the list alphabetically by name. For example, "ree" finds "Green
                        // Mart" and "Reed Stores" when the column's collation ignores case.
                        string query55 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Name";
                        da = new SqlDataAdapter(query55, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // When neither radio button is checked, this branch repeats the code
                        // search exactly, so the grid is always filled by some column rather than
                        // left empty.
                        string query55 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Code";
                        da = new SqlDataAdapter(query55, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Billing, profile and AR-settlement captions use the same customer table and
                // Active filter as the block above. Here the searchcustid field decides whether
                // Cust_Identifier is shown and searchable.
                if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement") //Help on Customer
                {
                    // This is an ordinal string comparison against "True". A value such as "true",
                    // "TRUE", an empty string or null all take the two-column path further down.
                    if (searchcustid == "True")
                    {
                        if (rbtnCode.Checked == true)
                        {
                            // Cust_Identifier is added as a third column after code and name.
                            // Callers that read cells by position still find the code in the first
                            // column in this mode.
                            string query55 = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(query55, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnDesc.Checked == true)
                        {
                            // The name-first ordering matches the description branch of the block
                            // above, with Cust_Identifier added as a trailing third column.
                            string query55 = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Name like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Name";
                            da = new SqlDataAdapter(query55, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnCustId.Checked == true)
                        {
                            // rbtnCustId is consulted only inside this flagged path. This branch
                            // searches Cust_Identifier, lists it first and sorts by it. A customer
                            // whose Cust_Identifier is NULL never matches, even with an empty box,
                            // because NULL LIKE '%%' does not evaluate to true.
                            string query55 = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer where Cust_Identifier like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Identifier";
                            da = new SqlDataAdapter(query55, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // If no radio button is checked, this falls back to a code search that
                            // still includes the identifier column, keeping the three-column
                            // layout of the flagged path.
                            string query55 = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(query55, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    else
                    {

                        // With the flag off, rbtnCustId is never read. If it is the checked radio
                        // button, neither test here succeeds and the else branch runs a plain code
                        // search.
                        if (rbtnCode.Checked == true)
                        {
                            string query55 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(query55, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnDesc.Checked == true)
                        {
                            string query55 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Name";
                            da = new SqlDataAdapter(query55, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            string query55 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%' + @Search + '%' and Cust_Status=@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(query55, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "Active");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                }

                // The party help reads from APOS_AR_CustSettlement rather than the customer
                // master. Only customers that have settlement rows appear, and no Cust_Status
                // filter applies, so a customer marked inactive in the master can still be listed
                // here.
                if (Text == "PARTY LEDGER HELP" || Text == "Party Code Help for Day Book") //PARTY LEDGER HELP
                {
                    if (rbtnCode.Checked == true)
                    {
                        // DISTINCT collapses repeated pairs. A customer with five settlement rows
                        // shows once, but if the same Cust_Code was stored with two different
                        // spellings of Cust_Name, both pairs remain as separate grid rows.
                        string query55 = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like '%' + @Search + '%' Order By Cust_Code";
                        da = new SqlDataAdapter(query55, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // The name-first variant sorts by Cust_Name. DISTINCT still works on the
                        // whole pair, so one name linked to two codes gives two rows.
                        string query55 = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement where Cust_Name like '%' + @Search + '%' Order By Cust_Name";
                        da = new SqlDataAdapter(query55, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // If no radio button is checked, this falls back to the distinct code
                        // search, with the same settlement-table source and the same lack of a
                        // status filter.
                        string query55 = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like '%' + @Search + '%' Order By Cust_Code";
                        da = new SqlDataAdapter(query55, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // This long caption list is the general item search against APOS_Item_Master.
                // Every query in this block keeps only items with Active='Y' that belong to the
                // current firm, passed as the @Firm parameter.
                if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help BH From Item Code" || Text == "Help BH To Item Code" || Text == "Help IEH From Item Code" || Text == "Help IEH To Item Code" || Text == "Help TH From Item Code" || Text == "Help TH To Item Code" || Text == "Help TR From Item Code" || Text == "Help TR To Item Code" || Text == "Help II From Item Code" || Text == "Help II To Item Code" || Text == "Help IR From Item Code" || Text == "Help IR To Item Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                {
                    {
                        // Code mode lists Item_Code first and uses the natural-order sort built
                        // into the query below.
                        if (rbtnCode.Checked == true)//Code  
                        {
                            // The ORDER BY gives a natural sort. It first sorts by the letters
                            // before the first digit, then by the first run of digits converted to
                            // INT. Appending '0' guarantees PATINDEX finds a digit, and appending
                            // 'x' guarantees it finds a non-digit. Trace for "ITM12A": the digit
                            // sits at position 4, so the prefix is "ITM"; the tail is "12A", whose
                            // first non-digit is at 3, giving 12. So ITM2 sorts before ITM12. A
                            // code with no digits gets an empty run, which SQL Server converts to
                            // 0.
                            string query = "select Item_Code,Description from APOS_Item_Master where Item_Code like '%' + @Search + '%' and Active='Y' and Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))+'x')-1))";
                            // This block builds the SqlCommand first and hands it to the adapter.
                            // Adding parameters to cmd has the same effect as adding them to
                            // da.SelectCommand in the blocks that use the string constructor.
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            // The firm value comes from form state, and items of other firms are
                            // excluded from every branch of this block. A digit run longer than
                            // INT can hold makes the CONVERT raise an error, and that error ends
                            // the query for this keystroke.
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            da = new SqlDataAdapter(cmd);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        if (rbtnDesc.Checked == true)//Description  
                        {
                            // Description mode uses DISTINCT and a plain alphabetical order on
                            // Description, not the natural sort. DISTINCT removes a row only when
                            // both Description and Item_Code repeat, so two codes sharing one
                            // description both stay.
                            string query = "select distinct Description, Item_Code from APOS_Item_Master where Description like '%' + @Search + '%' and Active='Y' and Firm=@Firm order by Description";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            da = new SqlDataAdapter(cmd);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // This query is the same natural-order code search as the code branch
                            // above, again limited to active items of the current firm.
                            string query = "select Item_Code, Description from APOS_Item_Master where Item_Code like '%' + @Search + '%' and Active='Y' and Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))+'x')-1))";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            da = new SqlDataAdapter(cmd);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }

                    }
                }
                // The MM Stock captions read from APOS_PurchaseMaster instead of the item master.
                // Rows are filtered by the current location in pos and by Active='Y', with no firm
                // filter.
                if (Text == "Item Code From MM Stock" || Text == "Item Code To MM Stock")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // DISTINCT collapses repeated purchase rows for the same item into one.
                        // The ordering is plain text, so "I10" sorts before "I9" because the
                        // character '1' comes before '9'; this block does not use the natural
                        // sort.
                        string query66 = "select distinct Item_Code,Item_Description from APOS_PurchaseMaster where Item_Code like '%' + @Search + '%' and Location=@Location and Active='Y' order by Item_Code";
                        cmd = new SqlCommand(query66, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode matches Item_Description and lists it first. DISTINCT
                        // keeps one row per description and code pair.
                        string query66 = "select distinct Item_Description, Item_Code from APOS_PurchaseMaster where Item_Description like '%' + @Search + '%' and Location=@Location and Active='Y' order by Item_Description";
                        cmd = new SqlCommand(query66, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {

                        // This query is the same distinct location-filtered code search as the
                        // first branch of this block.
                        string query66 = "select distinct Item_Code,Item_Description from APOS_PurchaseMaster where Item_Code like '%' + @Search + '%' and Location=@Location and Active='Y' order by Item_Code";
                        cmd = new SqlCommand(query66, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // These captions search items for the current POS through POS_Code, with no firm
                // filter. They sort codes as plain text, so the natural-order expression used by
                // the block above does not apply here.
                if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code") //Help on Item Code
                {
                    if (rbtnCode.Checked == true)//Code  
                    {
                        // Parameters are bound by name, so adding @POS_Code before @Search in the
                        // code below does not matter even though @Search appears later in the
                        // text.
                        string query68 = "select Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Item_Code like '%' + @Search + '%' order by Item_Code";
                        cmd = new SqlCommand(query68, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode lists Description first and orders by it, without
                        // DISTINCT. Duplicate description and code pairs in the table would show
                        // as duplicate rows.
                        string query68 = "select Description, Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Description like '%' + @Search + '%' order by Description";
                        cmd = new SqlCommand(query68, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // If no radio button is checked, this falls back to the POS-filtered code
                        // search with plain text ordering.
                        string query68 = "select Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Item_Code like '%' + @Search + '%' order by Item_Code";
                        cmd = new SqlCommand(query68, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // The three category captions search APOS_Item_Category_Master. Its columns are
                // also named Item_Code and Item_Description, so a grid reader that expects those
                // column names works the same for items and categories.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code") //Help on Category Code
                {
                    if (rbtnCode.Checked == true)//Code  
                    {
                        // There is no active or firm filter in this block: every category whose
                        // code contains the text is listed, sorted as text.
                        string query70 = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like '%' + @Search + '%' order by Item_Code";
                        cmd = new SqlCommand(query70, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode sorts by Item_Description and lists it first.
                        string query70 = "select Item_Description,Item_Code from APOS_Item_Category_Master where Item_Description like '%' + @Search + '%' order by Item_Description";
                        cmd = new SqlCommand(query70, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query70 = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like '%' + @Search + '%' order by Item_Code";
                        cmd = new SqlCommand(query70, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Settlement modes come from APOS_Settlement_Master with no filter beyond the
                // typed text, so an empty box lists every mode with a non-NULL Settlement_Code.
                if (Text == "Help on Settlement Mode") //Help on Settlement Mode
                {
                    if (rbtnCode.Checked == true)//Code  
                    {
                        string query72 = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like '%' + @Search + '%' order by Settlement_Code";
                        cmd = new SqlCommand(query72, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode swaps the columns so Description leads, sorted
                        // alphabetically.
                        string query72 = "select Description, Settlement_Code from APOS_Settlement_Master where Description like '%' + @Search + '%' order by Description";
                        cmd = new SqlCommand(query72, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query72 = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like '%' + @Search + '%' order by Settlement_Code";
                        cmd = new SqlCommand(query72, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // Unit-of-measure help reads AUTO_UOM with only the text filter applied, in the
                // same code or description pattern as the other lookups.
                if (Text == "Help on UOM Code") //Help on UOM Code
                {
                    if (rbtnCode.Checked == true)//Code  
                    {
                        string query74 = "select UOM_Code,Description from AUTO_UOM where UOM_Code like '%' + @Search + '%' order by UOM_Code";
                        cmd = new SqlCommand(query74, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode matches and sorts on Description, listing it before
                        // UOM_Code.
                        string query74 = "select Description, UOM_Code from AUTO_UOM where Description like '%' + @Search + '%' order by Description";
                        cmd = new SqlCommand(query74, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query74 = "select UOM_Code,Description from AUTO_UOM where UOM_Code like '%' + @Search + '%' order by UOM_Code";
                        cmd = new SqlCommand(query74, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }

                // These eight captions share one supplier search on APOS_Supplier_Master.
                // "Supplier Code Help for AR Settlement" lands here, not in the customer block
                // that handles "Customer Code Help for AR Settlement".
                if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                {
                    if (rbtnCode.Checked == true)//Code  
                    {
                        // No status filter applies, so every supplier whose code contains the text
                        // is listed, sorted by Supplier_Code as text.
                        string query76 = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like '%' + @Search + '%' order by Supplier_Code";
                        cmd = new SqlCommand(query76, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Name mode lists Supplier_Name first and sorts by it.
                        string query76 = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master where Supplier_Name like '%' + @Search + '%' order by Supplier_Name";
                        cmd = new SqlCommand(query76, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query76 = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like '%' + @Search + '%' order by Supplier_Code";
                        cmd = new SqlCommand(query76, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }
                // Day book reference help lists Reference_No with its DayBook_Type. Description
                // mode searches the type column instead of a name.
                if (Text == "Help for Reference No")
                {
                    if (rbtnCode.Checked == true)
                    {
                        string query77 = "select Reference_No, DayBook_Type from APOS_DayBook_Management where Reference_No like '%' + @Search + '%' order by Reference_No";
                        cmd = new SqlCommand(query77, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Typing part of a day book type lists every reference of the matching
                        // types, with the type in the first column and the list sorted by type.
                        string query77 = "select DayBook_Type, Reference_No from APOS_DayBook_Management where DayBook_Type like '%' + @Search + '%' order by DayBook_Type";
                        cmd = new SqlCommand(query77, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query77 = "select Reference_No, DayBook_Type from APOS_DayBook_Management where Reference_No like '%' + @Search + '%' order by Reference_No";
                        cmd = new SqlCommand(query77, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // This caption searches AUTO_Employee without a Status filter, so inactive
                // employees are listed too. The captions in the next block add Status='Active'.
                if (Text == "Employee Id help for EM") //Help on Employee id
                {
                    if (rbtnCode.Checked == true)
                    {
                        string query78 = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like '%' + @Search + '%' order by Employee_Id";
                        cmd = new SqlCommand(query78, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // In name mode the name is shown first, but the list is sorted by
                        // Employee_Id rather than by name, so the names do not appear
                        // alphabetically.
                        string query78 = "select Employee_Name, Employee_Id from AUTO_Employee where Employee_Name like '%' + @Search + '%' order by Employee_Id";
                        cmd = new SqlCommand(query78, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query78 = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like '%' + @Search + '%' order by Employee_Id";
                        cmd = new SqlCommand(query78, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // These six employee captions limit results to rows whose Status is exactly
                // 'Active', written as a literal in the SQL rather than passed as a parameter.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt") //Help on Employee
                {
                    if (rbtnCode.Checked == true)
                    {

                        string query79 = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like '%' + @Search + '%' and Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(query79, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {

                        // As with the EM caption, name mode lists Employee_Name first but keeps
                        // the rows sorted by Employee_Id.
                        string query79 = "select Employee_Name, Employee_Id from AUTO_Employee where Employee_Name like '%' + @Search + '%' and Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(query79, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {

                        string query79 = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like '%' + @Search + '%' and Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(query79, con);
                        cmd.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Transfer-issue references are limited to the current location (pos), the session
                // and the firm. A reference from another session or firm never appears, even if
                // its text matches.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    if (rbtnCode.Checked == true)
                    {

                        // The first column joins three fields with commas. For example,
                        // Reference_No "R1", Turn_UOM "B" and Remark "C" give "R1,B,C". Under SQL
                        // Server's default null-concatenation setting, a NULL in any of the three
                        // makes the whole value NULL. The WHERE clause matches the raw
                        // Reference_No column, while ORDER BY sorts on the combined value named by
                        // the alias.
                        string query80 = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No, Date from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query80, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode matches the typed text against Date with LIKE and lists
                        // Date first, ordered by Date. It still shows the comma-joined reference
                        // as the second column.
                        string query80 = "select distinct Date,Reference_No+','+Turn_UOM+','+Remark as Reference_No from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm and Date like '%' + @Search + '%' order by Date";
                        da = new SqlDataAdapter(query80, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query80 = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No, Date from APOS_Transfer_Issue where Location=@Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query80, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Transfer-receipt references use the same location, session and firm filters as
                // the issue block, but show Reference_No unmodified.
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    if (rbtnCode.Checked == true)
                    {

                        string query81 = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query81, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode matches and orders on Date, with the reference in the
                        // second column.
                        string query81 = "select distinct Date, Reference_No from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm and Date like '%' + @Search + '%' order by Date";
                        da = new SqlDataAdapter(query81, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {

                        string query81 = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query81, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Internal transfers are filtered on From_Location, so only transfers sent from
                // the current location pos are listed, not those arriving at it.
                if (Text == "Reference No Help for Transfer Internal")
                {
                    if (rbtnCode.Checked == true)
                    {

                        string query82 = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query82, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode searches Date for internal transfers from this
                        // location, listing Date first.
                        string query82 = "select distinct Date, Reference_No from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm and Date like '%' + @Search + '%' order by Date";
                        da = new SqlDataAdapter(query82, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query82 = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query82, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Purchase-entry references are limited to PEType "PE" at the current location,
                // session and firm. Entries whose PESTATUS is "Cancelled" are left out.
                if (Text == "Reference No Help for Purchase Entry")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // The <> test also drops rows whose PESTATUS is NULL, because a comparison
                        // with NULL is never true in SQL.
                        string query83 = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query83, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode searches by Pur_EntryNo instead of a text field and
                        // lists the entry number first.
                        string query83 = "select distinct Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Pur_EntryNo like '%' + @Search + '%' order by Pur_EntryNo";
                        da = new SqlDataAdapter(query83, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {

                        string query83 = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query83, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // The report caption runs the same three queries as the Purchase Entry block
                // above, with the same PE type and cancellation filters.
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    if (rbtnCode.Checked == true)
                    {

                        string query83 = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query83, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        string query83 = "select distinct Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Pur_EntryNo like '%' + @Search + '%' order by Pur_EntryNo";
                        da = new SqlDataAdapter(query83, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {

                        string query83 = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query83, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // The Non Entry help repeats the purchase-entry queries with PEType "PNE". The
                // same table serves both captions, and this parameter keeps each type's references
                // apart.
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    if (rbtnCode.Checked == true)
                    {
                        string query84 = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query84, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PNE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Entry-number search for the PNE type, still excluding cancelled entries
                        // and those with a NULL PESTATUS.
                        string query84 = "select distinct Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Pur_EntryNo like '%' + @Search + '%' order by Pur_EntryNo";
                        da = new SqlDataAdapter(query84, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PNE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query84 = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query84, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PNE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Wastage references are filtered by POS_Code rather than Location, together with
                // session and firm.
                if (Text == "Reference No Help for Wastage")
                {
                    if (rbtnCode.Checked == true)
                    {

                        string query85 = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query85, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Description mode matches on Date and orders by it, listing Date first.
                        string query85 = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm and Date like '%' + @Search + '%' order by Date";
                        da = new SqlDataAdapter(query85, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query85 = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@POS_Code and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query85, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Two purchase-order captions share these queries. Unlike purchase entries, there
                // is no status filter, so every order for the location, session and firm can
                // appear.
                if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    if (rbtnCode.Checked == true)
                    {

                        string query86 = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query86, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Order-number mode searches Pur_OrderNo and lists it ahead of
                        // Reference_No.
                        string query86 = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm and Pur_OrderNo like '%' + @Search + '%' order by Pur_OrderNo";
                        da = new SqlDataAdapter(query86, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query86 = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query86, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Return references follow the wastage pattern: filtered by POS_Code, session and
                // firm, searched by reference or by date.
                if (Text == "Reference No Help for Return")
                {
                    if (rbtnCode.Checked == true)
                    {

                        string query87 = "select distinct Reference_No,Date from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query87, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)//Description  
                    {
                        // Date mode lists Date first and orders by it.
                        string query87 = "select distinct Date,Reference_No from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm and Date like '%' + @Search + '%' order by Date";
                        da = new SqlDataAdapter(query87, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string query87 = "select distinct Reference_No,Date from APOS_Return where POS_Code=@POS_Code and Session=@Session and Firm=@Firm and Reference_No like '%' + @Search + '%' order by Reference_No";
                        da = new SqlDataAdapter(query87, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Closing here guarantees con ends each call closed, including when it was open
                // before Fill, which otherwise leaves an already-open connection open. When con is
                // already closed, Close has no effect.
                con.Close();
            }
        }
    }
    }
