/*
 * Shows a small dialog where the user picks a color and size for an item already chosen on a
 * calling screen, then settles that variant's stock batch and returns its rate to that screen.
 * IDATA has to run before Ok to supply the item code, business date, screen type, POS code,
 * location and firm, and the Load handler fills both pickers from the AUTO_Color and AUTO_Size
 * tables. Pressing Ok runs the branch named by the screen type: it reads the item master, composes
 * the variant description, reads the purchase master row, may apply a pending batch from
 * APOS_Temp_ItemMaster, re-reads expiry and stock, and looks up the variant rate in APOS_SubItem.
 * When a rate is found, the values go back through a SubItemValue method on a calling screen and
 * the dialog closes. All queries share one connection and one set of adapter, data set, row and
 * command fields, and the Ok steps open and close the connection around every statement.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace POS
{
    public partial class ChooseSubItem : Form
    {
        /// <summary>
        /// Adapter shared by every select in the form. Each query builds a new one over the same
        /// connection and fills it right away, so this field only ever holds the adapter of the
        /// most recent query.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Command shared by every update and delete in the Ok handler. Each statement creates a
        /// new command on the shared connection and runs it at once with ExecuteNonQuery, so no
        /// command outlives the step that made it.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// A fresh DataSet is assigned before every Fill, so at any moment it holds exactly one
        /// table, the one just filled. That is why the code can use Tables[0] and the named table
        /// interchangeably.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// First row of the latest result. In the batch steps the merge test and the replace test
        /// both read the temp row through this field, so nothing may reassign it between those two
        /// tests or the second test would look at a different row.
        /// </summary>
        DataRow dr;
       /// <summary>
       /// Starts as an empty connection and is replaced in every constructor by one built from the
       /// connection string of dlac.SqlCon. The form therefore uses its own SqlConnection object,
       /// opened and closed by the handlers here, rather than the helper's.
       /// </summary>
       SqlConnection con = new SqlConnection();
       /// <summary>
       /// Data access helper used only in the constructors: CreateConnection is called on it first,
       /// and then its SqlCon supplies the connection string copied into con.
       /// </summary>
       DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Numeric copies of the QOH, FQOH and Free_Qty columns of the purchase master row. The
        /// merge steps add the pending batch amounts to these, and the replace tests compare qoh
        /// against zero. They keep their values between presses of Ok.
        /// </summary>
        public double qoh, fqoh,fqty1;
        /// <summary>
        /// Text state shared across the Ok branches. itemcode, date, frmtype, pos, firm and defloc
        /// are set by IDATA; fulldesc, iqoh, expdate and itax carry results to the calling screen;
        /// the rest hold column text between steps. A field not reassigned during a press keeps the
        /// value it had from an earlier press.
        /// </summary>
        public string itemcode, idesc, icolor, isize, irate, iqoh, fulldesc, iexpire, expdate,date,frmtype,pos,
            itax,defloc,resultqoh,expire,purcost,qoh2,FQOH,freeqty,firm;
        /// <summary>
        /// Calling screens. Each constructor sets exactly one of these five fields and leaves the
        /// others null. The Ok handler chooses which one to call back by the frmtype string, not by
        /// which field is set, so the type passed to IDATA has to match the constructor used;
        /// otherwise the callback is made on a null field, the exception is caught, and the dialog
        /// stays open.
        /// </summary>
        POSBilling posBillingOwner;
        OrderBooking orderBookingOwner;
        BillModify billModifyOwner;
        Bill_Refund billRefundOwner;
        SALERETURN saleReturnOwner;

        /// <summary>
        /// Constructor for use from the POS billing screen. The connection is prepared before
        /// InitializeComponent so that it is ready by the time the Load handler, wired in the
        /// designer, queries the color and size tables.
        /// </summary>
        public ChooseSubItem(POSBilling posBillingOwner)
        {
                // CreateConnection must run before the next line reads dlac.SqlCon; only its
                // connection string is taken, and a separate SqlConnection is built from it for
                // this form.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                this.posBillingOwner = posBillingOwner;
                InitializeComponent();
         }
        /// <summary>
        /// Constructor for the order booking screen. Setup matches the billing constructor, with
        /// orderBookingOwner as the only owner that is not null.
        /// </summary>
        public ChooseSubItem(OrderBooking orderBookingOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.orderBookingOwner = orderBookingOwner;
            InitializeComponent();
        }
        /// <summary>
        /// Constructor for the bill modify screen; the Bill Modify branch of the Ok handler calls
        /// back into the owner stored here.
        /// </summary>
        public ChooseSubItem(BillModify billModifyOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.billModifyOwner = billModifyOwner;
            InitializeComponent();
        }
        /// <summary>
        /// Constructor for the bill refund screen; the owner stored here is the one the Bill Refund
        /// branch calls back into after a rate is found.
        /// </summary>
        public ChooseSubItem(Bill_Refund billRefundOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.billRefundOwner = billRefundOwner;
            InitializeComponent();
        }
        /// <summary>
        /// Constructor for the sale return screen; it sets saleReturnOwner and leaves the other
        /// four owner fields null.
        /// </summary>
        public ChooseSubItem(SALERETURN saleReturnOwner)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.saleReturnOwner = saleReturnOwner;
            InitializeComponent();
        }
        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal by doubling each single
        /// quote, so it's becomes it''s and the literal stays closed at the right place. A null
        /// input gives an empty string, so a missing item code, location or POS code matches rows
        /// whose value is empty instead of throwing.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Takes a snapshot of the calling screen's context: the item code box text and the POS
        /// combo text as they are at call time, the business date text, the screen type, the
        /// location and the firm. Later edits on the calling screen are not seen. It must run
        /// before Ok: several Ok queries call firm.Replace directly, which throws on a null firm,
        /// and frmtype must be exactly one of POS Billing, Order Booking, Bill Modify, Bill Refund
        /// or Sale Return, or Ok does nothing at all.
        /// </summary>
        public void IDATA(TextBox itext,string currdate,string type,ComboBox cmb,string loc,string fm)
        {
            itemcode = itext.Text;
            // Kept as text. The Ok handler parses it with Convert.ToDateTime and DateTime.Parse
            // under the current culture, so it has to be written in a form that culture reads.
            date = currdate;
            frmtype = type;
            // The POS code is read from the combo's Text rather than its selected item, so a typed
            // value is used the same way as a chosen one.
            pos = cmb.Text;
            firm = fm;
            defloc = loc;
        }
        /// <summary>
        /// Fills the color and size pickers when the form loads. No Open call is made here because
        /// Fill opens a closed connection itself and closes it again afterwards; the finally block
        /// closes the connection once more whether the queries succeed or fail.
        /// </summary>
        private void ChooseSubItem_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the Color column is read. Its values are both the text shown in the picker
                // and the text later matched against APOS_SubItem.Color and built into the variant
                // description.
                string seldt = "select Color from AUTO_Color";
                da = new SqlDataAdapter(seldt, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Color");
                // With no color rows, the combo gets no data source and stays an empty list. The
                // designer leaves the default drop-down style, so the user can still type a color,
                // and that typed text is what Ok uses.
                if (ds.Tables["AUTO_Color"].Rows.Count > 0)
                {
                    cmbColor.DataSource = ds.Tables["AUTO_Color"];
                    cmbColor.DisplayMember = "Color";
                    // Binding selects the first row by itself; resetting the index leaves the box
                    // blank, so no color is chosen for the user and cmbColor.Text stays empty
                    // until a choice is made.
                    cmbColor.SelectedIndex = -1;
                }
                // Sizes are loaded into a new DataSet; the color table stays bound to cmbColor
                // through its DataSource even though the ds field now points elsewhere.
                string seldt1 = "select Size from AUTO_Size";
                da = new SqlDataAdapter(seldt1, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Size");
                if (ds.Tables["AUTO_Size"].Rows.Count > 0)
                {
                    cmbSize.DataSource = ds.Tables["AUTO_Size"];
                    cmbSize.DisplayMember = "Size";
                    // Same blank start as the color picker. If the size is left untouched, the
                    // composed description ends in a hyphen, for example Shirt-Red- for a red
                    // shirt, and the lookups search for exactly that text.
                    cmbSize.SelectedIndex = -1;
                }
            }

            catch (SqlException ex)
            {
                // Any error is caught and its text discarded without a message. The form still
                // opens, with whichever picker was filled before the failure.
                ex.ToString();
            }

            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Leaves the connection closed for the Ok handler, which opens it explicitly
                // before each step.
                con.Close();
            }
        }

        /// <summary>
        /// Handles Ok by running the branch for the screen named in frmtype. Every branch follows
        /// one path: read the base item, compose the variant description, read its purchase row,
        /// possibly apply a pending batch from the temp table, re-read expiry and stock, then look
        /// up the variant rate and hand everything to the calling screen. The branches are separate
        /// if statements, but the five names differ, so at most one runs per press.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // POS billing branch. The values found go to posBillingOwner together with the
                // tax, and focus then moves to its numericUpDown1.
                if (frmtype == "POS Billing")
                {
                    // Reads the base item's description and tax. The filter is item code and POS
                    // code only, so the same row serves every color and size of the item.
                    string seldt = "select Description,Tax from APOS_Item_Master where Item_Code='" + Esc(itemcode) + "' and POS_Code='"+Esc(pos)+"'";
                    da = new SqlDataAdapter(seldt, con);
                    ds = new DataSet();
                    // Unlike Load, this handler opens the connection itself before each Fill and
                    // closes it right after, keeping it closed between steps; the update steps
                    // rely on the same pattern because ExecuteNonQuery needs an open connection.
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    // Only the first matching row is used. With no row, itax keeps the value it
                    // had before this press.
                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_Item_Master"].Rows[0];
                        seldt = dr["Description"].ToString();
                        // Tax is kept as the column's text and forwarded as text to the billing
                        // screen at the end of this branch.
                        itax = dr["Tax"].ToString();
                    }
                    // Builds the variant key used by the purchase and temp tables: description,
                    // color and size joined with hyphens, with the picker texts trimmed. For an
                    // item described as Shirt with color Red and size XL this gives Shirt-Red-XL.
                    fulldesc = seldt + "-" + cmbColor.Text.Trim() + "-" + cmbSize.Text.Trim();
                    // Reads the stock record for that exact description at the location and firm.
                    // The N prefix makes the description a Unicode literal. The match is exact, so
                    // a purchase row stored with other spacing, case rules aside, or another order
                    // of color and size is not found and the batch steps are skipped.
                    string seldt2 = "select FQOH,Expiry_Date,Expire,QOH,Free_Qty,Purchase_Cost from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(seldt2, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    // With no purchase row, every batch step is skipped and control goes straight
                    // to the re-read below, which then finds nothing either.
                    if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        // QOH is kept both as text here and as a number below; the text form is
                        // converted again further down, while the number drives the stock tests.
                        resultqoh = dr["QOH"].ToString();
                        expire = dr["Expire"].ToString();
                        expdate = dr["Expiry_Date"].ToString();
                        purcost = dr["Purchase_Cost"].ToString();
                        qoh = Convert.ToDouble(dr["QOH"].ToString());
                        fqoh = Convert.ToDouble(dr["FQOH"].ToString());
                        fqty1 = Convert.ToDouble(dr["Free_Qty"].ToString());
                        qoh = Convert.ToDouble(resultqoh);
                        // Expire holds Y for items tracked by expiry date. Any other value,
                        // including empty, takes the non-expiring path further down.
                        if (expire == "Y")
                        {
                            // Both dates are parsed under the current culture. When the business
                            // date has reached or passed the stored expiry, the current batch
                            // counts as finished and a pending batch replaces it outright,
                            // whatever stock is left. With an expiry on the 10th, a business date
                            // of the 10th or any later day takes this path.
                            if (Convert.ToDateTime(date) >= Convert.ToDateTime(expdate))
                            {
                                // Pending batches for the variant wait in APOS_Temp_ItemMaster.
                                // Only the first returned row is applied, and the select has no
                                // ORDER BY, so when several rows are pending, which one comes
                                // first is left to SQL Server.
                                string seldt1 = "select Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];

                                    if (dr["Item_Status"].ToString() == "Pending")
                                    {
                                        // Replaces the purchase row's cost, QOH, expiry, Free_Qty
                                        // and FQOH with the pending batch's values; QOH takes the
                                        // batch's Opening_Balance. Style 103 in Convert reads the
                                        // expiry text as day/month/year, so the text produced for
                                        // Expiry_Date by ToString has to be in that order.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='"+dr["FQOH"].ToString()+"' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        // Each statement runs on its own open of the connection,
                                        // with no enclosing transaction. If a later statement
                                        // throws, the ones already executed stay applied.
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Copies cost, Rate, Batch_No and expiry onto the base
                                        // item row found by item code and POS code, so the change
                                        // applies to every color and size of the item, not only to
                                        // this variant.
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Marks the applied batch as Used. The cost is part of the
                                        // filter, so a pending row for the same variant with a
                                        // different cost stays Pending.
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Removes every Used row of the variant at this location
                                        // and firm. Marking first and deleting second limits the
                                        // delete to rows this or an earlier step marked. Without
                                        // the mark, the applied batch would stay Pending and be
                                        // applied again on the next press.
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                            else
                            {
                                // Expiring item whose current batch is still within its expiry. A
                                // pending batch is merged or swapped in only under the two tests
                                // below; otherwise it stays pending.
                                string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                    // Merge case: the business date equals the pending batch's
                                    // expiry, and its cost text equals the current purchase cost
                                    // text. Costs are compared as strings, so equal amounts
                                    // written with different digits count as different.
                                    if (Convert.ToDateTime(date) == Convert.ToDateTime(dr["Expiry_Date"].ToString()) && purcost == dr["Purchase_Cost"].ToString())
                                    {
                                        // Adds the pending quantities to the current stock. For
                                        // example, QOH 5 plus Opening_Balance 20 gives 25, FQOH 2
                                        // plus 10 gives 12, and Free_Qty 1 plus 3 gives 4; each
                                        // sum is turned back into text for the update.
                                        qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                        FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                        freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                        // Writes the summed quantities rather than the temp
                                        // values, so stock already on hand is kept; cost and
                                        // expiry come from the temp row.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='"+FQOH+"' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // The base item takes the batch's cost, rate, expiry and
                                        // batch number even though the quantities were merged, so
                                        // later sales of any variant see the pending batch's rate.
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // In this branch the mark also requires the temp row's
                                        // expiry, so a pending row with the same cost but another
                                        // expiry is left Pending.
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Clears the rows just marked, together with any Used rows
                                        // left for the variant.
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    // Replace case: no stock left, QOH zero or below, and the
                                    // pending batch differs in expiry or cost. It cannot overlap
                                    // the merge case above, whose test needs both to match. With
                                    // QOH above zero and a differing batch, neither case runs and
                                    // the pending row waits for a later press.
                                    if (qoh <= 0.00 && (Convert.ToDateTime(date) != Convert.ToDateTime(dr["Expiry_Date"].ToString()) 
                                                       || purcost != dr["Purchase_Cost"].ToString()))
                                    {
                                        // Unlike the merge, QOH, Free_Qty and FQOH are set
                                        // straight from the temp row and the old values are
                                        // dropped; with QOH at -2 and Opening_Balance 20, the new
                                        // QOH is 20, not 18.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "' ,Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Marks by cost and expiry, matching the temp row just
                                        // applied.
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                        }
                        else
                         {
                           // Item without expiry tracking. Only cost decides here: a different
                           // cost replaces the batch once stock is gone, and an equal cost is
                           // merged at any stock level.
                           string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                            da = new SqlDataAdapter(seldt1, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Temp_ItemMaster");
                            con.Close();
                            if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                // Replace case for non-expiring stock: costs differ and QOH is
                                // zero or below. With QOH 3 and a different cost nothing happens
                                // yet, so the old cost stays in use until its stock runs out.
                                if (purcost != dr["Purchase_Cost"].ToString() && qoh<=0.00)
                                {
                                    // Quantities and cost come straight from the temp row, as in
                                    // the expiring replace case.
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    // Here the mark matches on cost but not on expiry.
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // Merge case. It follows the replace block but tests the opposite
                                // cost condition, and purcost and dr are not changed by the
                                // updates, so after a replace this block does not also run on the
                                // same press.
                                if (purcost == dr["Purchase_Cost"].ToString())
                                {
                                    // For example, QOH 8 and Opening_Balance 12 give 20; a QOH of
                                    // -1 with 12 gives 11, so a shortfall is carried into the new
                                    // total.
                                    qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                    FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                    freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='"+FQOH+"' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    // The base item row again takes cost, rate, batch number and
                                    // expiry from the temp row.
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103)  where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                        }
                    }
                    // Re-reads the purchase row after any batch change, so the expiry and FQOH
                    // sent back reflect what was just written. With no row, expdate and iqoh keep
                    // whatever they held before, which may be values from an earlier press or
                    // null.
                    string selt = "select Expiry_Date,Expire,FQOH from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    // Tables[0] is the one table just filled, the same one named on the next line,
                    // because ds was recreated for this query.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        iexpire = dr["Expire"].ToString();
                        // Expiring items report their stored expiry text to the calling screen.
                        if (iexpire == "Y")
                        {
                            expdate = dr["Expiry_Date"].ToString();
                        }
                        else
                        {
                            // Items without expiry tracking report the day after the business
                            // date, for example the 6th for a date of the 5th. DateTime.ToString
                            // uses the current culture's default format, which includes a midnight
                            // time part.
                            expdate = DateTime.Parse(date).AddDays(1).ToString();
                        }
                        // The stock passed back is the FQOH column, not QOH.
                        iqoh = dr["FQOH"].ToString();
                    }
                    // Rate is read per color and size from APOS_SubItem, matched on the trimmed
                    // picker texts, while the stock steps matched on the composed description;
                    // both tables must use the same spellings for a variant to work end to end.
                    string selt1 = "select Rate from APOS_SubItem where Item_Code='" + Esc(itemcode) + "' and Color='" + Esc(cmbColor.Text.Trim()) + "' and Size='" + Esc(cmbSize.Text.Trim()) + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt1, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SubItem");
                    con.Close();
                    // Values are returned and the form closed only when a rate row exists.
                    // Otherwise a message is shown and the dialog stays open for another choice;
                    // any batch changes made above are already saved.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_SubItem"].Rows[0];
                        selt1 = dr["Rate"].ToString();
                        fulldesc = seldt + "-" + cmbColor.Text.Trim() + "-" + cmbSize.Text.Trim();
                        POSBilling si = new POSBilling();
                        // Hands the rate, the composed description, the FQOH text, the expiry text
                        // and the tax to the billing screen, in that order.
                        posBillingOwner.SubItemValue(selt1, fulldesc, iqoh, expdate,itax);
                        // Moves focus on the billing screen to its numericUpDown1 before this
                        // dialog closes.
                        posBillingOwner.numericUpDown1.Focus();
                        Close();
                    }
                    else
                    {
                        // Shown when no APOS_SubItem row matches the item, color, size, location
                        // and firm.
                        MessageBox.Show("Sub Item Not Found");
                    }
                }
                // This runs the same steps as POS Billing for the order screen, with the same
                // batch rules. The values go to orderBookingOwner and focus moves to its numericUpDown3.
                if (frmtype == "Order Booking")
                {
                    // The tax read here is forwarded with the other values to the order screen.
                    string seldt = "select Description,Tax from APOS_Item_Master where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                    da = new SqlDataAdapter(seldt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_Item_Master"].Rows[0];
                        seldt = dr["Description"].ToString();
                        itax = dr["Tax"].ToString();
                    }
                    // Same composed key as in the billing branch; for description Cap, color Blue
                    // and size M it gives Cap-Blue-M.
                    fulldesc = seldt + "-" + cmbColor.Text.Trim() + "-" + cmbSize.Text.Trim();
                    // Location and firm come from IDATA, so the stock read is the one for the
                    // location the order screen passed.
                    string seldt2 = "select FQOH,Expiry_Date,Expire,QOH,Free_Qty,Purchase_Cost from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'","''") +"'";
                    da = new SqlDataAdapter(seldt2, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        resultqoh = dr["QOH"].ToString();
                        expire = dr["Expire"].ToString();
                        expdate = dr["Expiry_Date"].ToString();
                        purcost = dr["Purchase_Cost"].ToString();
                        qoh = Convert.ToDouble(dr["QOH"].ToString());
                        fqoh = Convert.ToDouble(dr["FQOH"].ToString());
                        fqty1= Convert.ToDouble(dr["Free_Qty"].ToString());

                        qoh = Convert.ToDouble(resultqoh);
                        if (expire == "Y")
                        {
                            // Expired batch: the first pending row is applied outright, and stock
                            // still on hand is overwritten; a QOH of 4 becomes the temp row's
                            // Opening_Balance.
                            if (Convert.ToDateTime(date) >= Convert.ToDateTime(expdate))
                            {
                                string seldt1 = "select Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];

                                    if (dr["Item_Status"].ToString() == "Pending")
                                    {
                                        // Temp values overwrite the purchase row; the expiry text
                                        // goes through style 103 as day/month/year.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='"+dr["FQOH"].ToString()+"' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // The mark here uses cost only, not expiry, as in the
                                        // billing expired case.
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                            else
                            {
                                string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                    // The merge needs the business date and the batch expiry to be
                                    // equal at full DateTime precision after parsing, so a time
                                    // part in either value makes them unequal.
                                    if (Convert.ToDateTime(date) ==Convert.ToDateTime(dr["Expiry_Date"].ToString()) && purcost == dr["Purchase_Cost"].ToString())
                                    {
                                        // Example: QOH 0 and Opening_Balance 30 give 30; FQOH 0
                                        // plus 5 gives 5; Free_Qty 0 plus 2 gives 2.
                                        qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                        FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                        freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='"+FQOH+"' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Includes the expiry in the mark, so only the batch that
                                        // was merged is consumed.
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    // Evaluated after the merge check with the same dr. The merge
                                    // needs both values equal and this test needs one to differ,
                                    // so at most one of the two blocks writes.
                                    if (qoh <= 0.00 && (Convert.ToDateTime(date) != Convert.ToDateTime(dr["Expiry_Date"].ToString())
                                                       || purcost != dr["Purchase_Cost"].ToString()))
                                    {
                                        // Replace: e.g. old QOH 0 and Opening_Balance 40 leave QOH
                                        // at 40.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "' ,Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                        }
                        else
                        {
                            string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                            da = new SqlDataAdapter(seldt1, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Temp_ItemMaster");
                            con.Close();
                            if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                // Non-expiring replace test, run before the merge test; the order
                                // does not change the outcome because the two cost conditions are
                                // opposite.
                                if (purcost != dr["Purchase_Cost"].ToString() && qoh<=0.00)
                                {
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                if (purcost == dr["Purchase_Cost"].ToString())
                                {
                                    // Example: QOH 10 and Opening_Balance 5 give 15.
                                    qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                    FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                    freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103)  where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                        }
                    }
                    // Re-read after the batch step; only Expire, Expiry_Date and FQOH are used
                    // from it.
                    string selt = "select Expiry_Date,Expire,FQOH from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        iexpire = dr["Expire"].ToString();
                        if (iexpire == "Y")
                        {
                            expdate = dr["Expiry_Date"].ToString();
                        }
                        else
                        {
                            // A business date of the 1st gives the 2nd, written in the current
                            // culture's default date and time format.
                            expdate = DateTime.Parse(date).AddDays(1).ToString();
                        }
                        iqoh = dr["FQOH"].ToString();
                    }
                    // If the chosen color or size has no rate row, the order screen receives
                    // nothing and the dialog stays open.
                    string selt1 = "select Rate from APOS_SubItem where Item_Code='" + Esc(itemcode) + "' and Color='" + Esc(cmbColor.Text.Trim()) + "' and Size='" + Esc(cmbSize.Text.Trim()) + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt1, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SubItem");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_SubItem"].Rows[0];
                        selt1 = dr["Rate"].ToString();
                        OrderBooking si = new OrderBooking();
                        // Sends the same five values as the billing branch, tax included.
                        orderBookingOwner.SubItemValue(selt1, fulldesc, iqoh, expdate, itax);
                        // Focus goes to numericUpDown3 on the order screen before this dialog
                        // closes.
                        orderBookingOwner.numericUpDown3.Focus();
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Sub Item Not Found");
                    }
                }
                // Bill modify branch. It runs the same batch and lookup steps, but the screen
                // receives four values with no tax, and focus moves to its numericUpDown3.
                if (frmtype == "Bill Modify")
                {
                    string seldt = "select Description,Tax from APOS_Item_Master where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                    da = new SqlDataAdapter(seldt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_Item_Master"].Rows[0];
                        seldt = dr["Description"].ToString();
                        itax = dr["Tax"].ToString();
                    }
                    // Apostrophes in the color or size are handled by the Replace call applied to
                    // fulldesc in each query below.
                    fulldesc = seldt + "-" + cmbColor.Text.Trim() + "-" + cmbSize.Text.Trim();
                    string seldt2 = "select FQOH,Expiry_Date,Expire,QOH,Free_Qty,Purchase_Cost from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'","''") +"'";
                    da = new SqlDataAdapter(seldt2, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    // With no purchase row, the rate lookup below can still succeed; the screen
                    // then receives iqoh and expdate as they stood before this press.
                    if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        resultqoh = dr["QOH"].ToString();
                        expire = dr["Expire"].ToString();
                        expdate = dr["Expiry_Date"].ToString();
                        purcost = dr["Purchase_Cost"].ToString();
                        qoh = Convert.ToDouble(dr["QOH"].ToString());
                        fqoh = Convert.ToDouble(dr["FQOH"].ToString());
                        fqty1 = Convert.ToDouble(dr["Free_Qty"].ToString());
                        qoh = Convert.ToDouble(resultqoh);
                        if (expire == "Y")
                        {
                            // The comparison is inclusive: on the expiry day itself the batch
                            // counts as expired and a pending batch replaces it.
                            if (Convert.ToDateTime(date) >= Convert.ToDateTime(expdate))
                            {
                                string seldt1 = "select Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                    if (dr["Item_Status"].ToString() == "Pending")
                                    {
                                        // Replace: old QOH 6 with Opening_Balance 15 leaves QOH at
                                        // 15, not 21.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Batch_No is passed through Esc before it is put in the
                                        // literal; cost and rate are inserted as their text.
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // Cost is part of the mark, so only rows with the applied
                                        // cost are consumed.
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                            else
                            {
                                string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                    // Merge only when date and cost both match the pending batch.
                                    if (Convert.ToDateTime(date) == Convert.ToDateTime(dr["Expiry_Date"].ToString()) && purcost == dr["Purchase_Cost"].ToString())
                                    {
                                        // Example: QOH 2.5 plus Opening_Balance 7.5 gives 10,
                                        // written as the text 10.
                                        qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                        FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                        freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    // Replace only when stock is gone and the pending batch
                                    // differs in expiry or cost.
                                    if (qoh <= 0.00 && (Convert.ToDateTime(date) != Convert.ToDateTime(dr["Expiry_Date"].ToString())
                                                       || purcost != dr["Purchase_Cost"].ToString()))
                                    {
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "' ,Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                        }
                        else
                        {
                            string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                            da = new SqlDataAdapter(seldt1, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Temp_ItemMaster");
                            con.Close();
                            if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                // Costs differ and no stock is left, so the pending batch replaces
                                // the current one.
                                if (purcost != dr["Purchase_Cost"].ToString() && qoh<=0.00)
                                {
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // Equal cost merges at any stock level, positive or not.
                                if (purcost == dr["Purchase_Cost"].ToString())
                                {
                                    // Example: QOH -3 and Opening_Balance 10 give 7.
                                    qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                    FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                    freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103)  where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                        }
                    }
                    // Re-reads the purchase row after the batch step so the screen sees the
                    // written FQOH and expiry.
                    string selt = "select Expiry_Date,Expire,FQOH from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        iexpire = dr["Expire"].ToString();
                        if (iexpire == "Y")
                        {
                            expdate = dr["Expiry_Date"].ToString();
                        }
                        else
                        {
                            // Non-expiring items get the next day after the business date as their
                            // expiry text.
                            expdate = DateTime.Parse(date).AddDays(1).ToString();
                        }
                        iqoh = dr["FQOH"].ToString();
                    }
                    // Rate lookup for the chosen color and size at the given location and firm.
                    string selt1 = "select Rate from APOS_SubItem where Item_Code='" + Esc(itemcode) + "' and Color='" + Esc(cmbColor.Text.Trim()) + "' and Size='" + Esc(cmbSize.Text.Trim()) + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt1, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SubItem");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_SubItem"].Rows[0];
                        selt1 = dr["Rate"].ToString();
                        BillModify si = new BillModify();
                        // Four values only; no tax is passed to the bill modify screen.
                        billModifyOwner.SubItemValue(selt1, fulldesc, iqoh, expdate);
                        // Focus moves to numericUpDown3 on the bill modify screen before the
                        // dialog closes.
                        billModifyOwner.numericUpDown3.Focus();
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Sub Item Not Found");
                    }
                }
                // Bill refund branch. It follows the bill modify path: the same batch steps, four
                // values returned through billRefundOwner, and focus on its numericUpDown3.
                if (frmtype == "Bill Refund")
                {
                    string seldt = "select Description,Tax from APOS_Item_Master where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                    da = new SqlDataAdapter(seldt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_Item_Master"].Rows[0];
                        seldt = dr["Description"].ToString();
                        itax = dr["Tax"].ToString();
                    }
                    fulldesc = seldt + "-" + cmbColor.Text.Trim() + "-" + cmbSize.Text.Trim();
                    // Stock row for the composed description at the passed location and firm.
                    string seldt2 = "select FQOH,Expiry_Date,Expire,QOH,Free_Qty,Purchase_Cost from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                    da = new SqlDataAdapter(seldt2, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        resultqoh = dr["QOH"].ToString();
                        expire = dr["Expire"].ToString();
                        expdate = dr["Expiry_Date"].ToString();
                        purcost = dr["Purchase_Cost"].ToString();
                        qoh = Convert.ToDouble(dr["QOH"].ToString());
                        fqoh = Convert.ToDouble(dr["FQOH"].ToString());
                        fqty1 = Convert.ToDouble(dr["Free_Qty"].ToString());
                        qoh = Convert.ToDouble(resultqoh);
                        if (expire == "Y")
                        {
                            // Business date on or after the stored expiry: the first pending batch
                            // replaces the current one regardless of stock.
                            if (Convert.ToDateTime(date) >= Convert.ToDateTime(expdate))
                            {
                                string seldt1 = "select Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];

                                    if (dr["Item_Status"].ToString() == "Pending")
                                    {
                                        // Quantities come straight from the temp row; with QOH 1
                                        // and Opening_Balance 25 the new QOH is 25.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                            else
                            {
                                string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                    // Merge when the pending batch's expiry equals the business
                                    // date and its cost text equals the current one.
                                    if (Convert.ToDateTime(date) == Convert.ToDateTime(dr["Expiry_Date"].ToString()) && purcost == dr["Purchase_Cost"].ToString())
                                    {
                                        // Example: QOH 4 and Opening_Balance 6 give 10; FQOH 1 and
                                        // 1 give 2.
                                        qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                        FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                        freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    // Replace when stock is zero or below and the pending batch
                                    // differs in expiry or cost.
                                    if (qoh <= 0.00 && (Convert.ToDateTime(date) != Convert.ToDateTime(dr["Expiry_Date"].ToString())
                                                       || purcost != dr["Purchase_Cost"].ToString()))
                                    {
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "' ,Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                        }
                        else
                        {
                            string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                            da = new SqlDataAdapter(seldt1, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Temp_ItemMaster");
                            con.Close();
                            if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                // Non-expiring replace test: different cost and no stock left.
                                if (purcost != dr["Purchase_Cost"].ToString() && qoh<=0.00)
                                {
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // Same cost: merge the pending quantities into the current ones.
                                if (purcost == dr["Purchase_Cost"].ToString())
                                {
                                    // Example: QOH 12 and Opening_Balance 8 give 20.
                                    qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                    FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                    freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103)  where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                        }
                    }
                    // Re-read after the batch step for the expiry and FQOH returned to the screen.
                    string selt = "select Expiry_Date,Expire,FQOH from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        iexpire = dr["Expire"].ToString();
                        if (iexpire == "Y")
                        {
                            expdate = dr["Expiry_Date"].ToString();
                        }
                        else
                        {
                            // Next day after the business date, as text in the current culture's
                            // format.
                            expdate = DateTime.Parse(date).AddDays(1).ToString();
                        }
                        iqoh = dr["FQOH"].ToString();
                    }
                    // Rate for the trimmed color and size texts at this location and firm.
                    string selt1 = "select Rate from APOS_SubItem where Item_Code='" + Esc(itemcode) + "' and Color='" + Esc(cmbColor.Text.Trim()) + "' and Size='" + Esc(cmbSize.Text.Trim()) + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt1, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SubItem");
                    con.Close();
                    // Without a rate row, a message is shown and the dialog stays open.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_SubItem"].Rows[0];
                        selt1 = dr["Rate"].ToString();
                        Bill_Refund si = new Bill_Refund();
                        // Four values, no tax, as in the bill modify branch.
                        billRefundOwner.SubItemValue(selt1, fulldesc, iqoh, expdate);
                        billRefundOwner.numericUpDown3.Focus();
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Sub Item Not Found");
                    }
                }
                // Sale return branch. Its stock steps match the other branches; only the callback
                // made after a rate is found is specific to this branch.
                if (frmtype == "Sale Return")
                {
                    string seldt = "select Description,Tax from APOS_Item_Master where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                    da = new SqlDataAdapter(seldt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_Item_Master"].Rows[0];
                        seldt = dr["Description"].ToString();
                        itax = dr["Tax"].ToString();
                    }
                    fulldesc = seldt + "-" + cmbColor.Text.Trim() + "-" + cmbSize.Text.Trim();
                    // Purchase row for the variant, matched on the exact composed description.
                    string seldt2 = "select FQOH,Expiry_Date,Expire,QOH,Free_Qty,Purchase_Cost from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                    da = new SqlDataAdapter(seldt2, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        resultqoh = dr["QOH"].ToString();
                        expire = dr["Expire"].ToString();
                        expdate = dr["Expiry_Date"].ToString();
                        purcost = dr["Purchase_Cost"].ToString();
                        qoh = Convert.ToDouble(dr["QOH"].ToString());
                        fqoh = Convert.ToDouble(dr["FQOH"].ToString());
                        fqty1 = Convert.ToDouble(dr["Free_Qty"].ToString());
                        qoh = Convert.ToDouble(resultqoh);
                        if (expire == "Y")
                        {
                            // Inclusive test: the batch counts as expired on its expiry day and
                            // after.
                            if (Convert.ToDateTime(date) >= Convert.ToDateTime(expdate))
                            {
                                string seldt1 = "select Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];

                                    if (dr["Item_Status"].ToString() == "Pending")
                                    {
                                        // Replace with the temp row's values; any remaining stock
                                        // is overwritten.
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                            else
                            {
                                string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                                da = new SqlDataAdapter(seldt1, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                con.Close();
                                if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                                {
                                    dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                    // Merge when date and cost both match the pending batch.
                                    if (Convert.ToDateTime(date) == Convert.ToDateTime(dr["Expiry_Date"].ToString()) && purcost == dr["Purchase_Cost"].ToString())
                                    {
                                        // Example: QOH 3 plus Opening_Balance 9 gives 12.
                                        qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                        FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                        freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    // Replace when stock is gone and expiry or cost differs;
                                    // exclusive with the merge above.
                                    if (qoh <= 0.00 && (Convert.ToDateTime(date) != Convert.ToDateTime(dr["Expiry_Date"].ToString())
                                                       || purcost != dr["Purchase_Cost"].ToString()))
                                    {
                                        string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' ,Rate='" + dr["Rate"].ToString() + "' ,Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Batch_No='" + Esc(dr["Batch_No"].ToString()) + "' where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                        cmd = new SqlCommand(update1, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update2, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(update3, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                        }
                        else
                        {
                            string seldt1 = "select Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Free_Qty,Batch_No,Expiry_Date,FQOH,Rate from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Pending' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") +"'";
                            da = new SqlDataAdapter(seldt1, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Temp_ItemMaster");
                            con.Close();
                            if (ds.Tables["APOS_Temp_ItemMaster"].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                // Non-expiring replace: costs differ and QOH is zero or below.
                                if (purcost != dr["Purchase_Cost"].ToString() && qoh <= 0.00)
                                {
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + dr["Opening_Balance"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + dr["Free_Qty"].ToString() + "',FQOH='" + dr["FQOH"].ToString() + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Rate='" + dr["Rate"].ToString() + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103) where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // Equal cost: the pending quantities are added to the current
                                // ones.
                                if (purcost == dr["Purchase_Cost"].ToString())
                                {
                                    // Example: QOH 0.5 and Opening_Balance 1.5 give 2.
                                    qoh2 = (qoh + Convert.ToDouble(dr["Opening_Balance"].ToString())).ToString();
                                    FQOH = (fqoh + Convert.ToDouble(dr["FQOH"].ToString())).ToString();
                                    freeqty = (fqty1 + Convert.ToDouble(dr["Free_Qty"].ToString())).ToString();
                                    string update = "update APOS_PurchaseMaster set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',QOH='" + qoh2 + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update1 = "update APOS_Item_Master set Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "',Rate='" + dr["Rate"].ToString() + "',Batch_No='" + Esc(dr["Batch_No"].ToString()) + "',Expiry_Date=Convert(DateTime,'" + dr["Expiry_Date"].ToString() + "',103)  where Item_Code='" + Esc(itemcode) + "' and POS_Code='" + Esc(pos) + "'";
                                    cmd = new SqlCommand(update1, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update2 = "update APOS_Temp_ItemMaster set Item_Status='Used' where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Purchase_Cost='" + dr["Purchase_Cost"].ToString() + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update2, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    string update3 = "delete from APOS_Temp_ItemMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Item_Status='Used' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    cmd = new SqlCommand(update3, con);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                        }
                    }
                    // Re-read after the batch step; Expire decides which expiry text is sent back.
                    string selt = "select Expiry_Date,Expire,FQOH from APOS_PurchaseMaster where Item_Code='" + Esc(itemcode) + "' and Item_Description=N'" + fulldesc.Replace("'", "''") + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_PurchaseMaster");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        iexpire = dr["Expire"].ToString();
                        if (iexpire == "Y")
                        {
                            expdate = dr["Expiry_Date"].ToString();
                        }
                        else
                        {
                            // Non-expiring items report the day after the business date.
                            expdate = DateTime.Parse(date).AddDays(1).ToString();
                        }
                        iqoh = dr["FQOH"].ToString();
                    }
                    // Rate for the chosen color and size; the batch steps above have already run
                    // whatever this finds.
                    string selt1 = "select Rate from APOS_SubItem where Item_Code='" + Esc(itemcode) + "' and Color='" + Esc(cmbColor.Text.Trim()) + "' and Size='" + Esc(cmbSize.Text.Trim()) + "' and Location='" + Esc(defloc) + "' and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(selt1, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SubItem");
                    con.Close();
                    // A found rate closes the dialog; otherwise it stays open with a message.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables["APOS_SubItem"].Rows[0];
                        selt1 = dr["Rate"].ToString();
                        Bill_Refund si = new Bill_Refund();
                        // Passes rate, description, FQOH text and expiry text through the
                        // four-argument SubItemValue, with no tax.
                        billRefundOwner.SubItemValue(selt1, fulldesc, iqoh, expdate);
                        billRefundOwner.numericUpDown3.Focus();
                        Close();
                    }
                    else
                    {
                        // Shown when no rate row matches; the user can pick another color or size
                        // and press Ok again.
                        MessageBox.Show("Sub Item Not Found");
                    }
                }
            }

            catch (SqlException ex)
            {
                // SQL errors are caught and their text discarded. Statements already executed in
                // this press stay applied, and the dialog stays open.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Other errors, such as a date or number text that fails to parse or a null firm,
                // end the press here the same way, with no message to the user.
                ex.ToString();
            }
        }

        /// <summary>
        /// Asks for confirmation; Cancel keeps the dialog open. Closing this way sends nothing to
        /// the calling screen.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void ChooseSubItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches the form first because the designer sets KeyPreview, so it also works
            // while a picker has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Same confirmation as the Close button; Cancel leaves the dialog open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
