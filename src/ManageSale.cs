/*
 * Removes the sale lines of one POS terminal whose item belongs to a chosen category or brand, and
 * takes each removed line's amounts off its printed bill. On load the form fills the POS combo
 * from APOS_SaleInfo and the selection combo with categories; the Category Wise and Brand Wise
 * radio handlers reload that same combo with categories or distinct brands. Clicking DONE lists
 * the terminal's APOS_Billing rows, for all dates or between the two pickers, and looks up each
 * row's item in APOS_Item_Master. For each match it reads the line, reads the bill from
 * APOS_BillPrint, subtracts one from the other, updates the bill and deletes the line. The line
 * and bill figures pass between these steps through instance fields that AddBillPrintParameters
 * reads, so those fields must be set before it is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class ManageSale : Form
    {
        /// <summary>
        /// A fresh command is built for each UPDATE and DELETE in btnDone_Click and kept here only
        /// until the next one.
        /// </summary>
        private SqlCommand cmd;
        /// <summary>
        /// Replaced before every query, including the lookups inside the loop that walks dt, so
        /// each adapter serves exactly one query.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Holds the result of the latest lookup and is always read as Tables[0]; each new Fill
        /// overwrites it.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Holds the outer list of billing rows. It is kept apart from ds because ds is overwritten
        /// by the lookups inside the loop over dt.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Figures of the current APOS_Billing line, read from the first row of the line query.
        /// NetAmount goes into bamount, the value taken off the bill's amount, tender and settled
        /// amount.
        /// </summary>
        private double bdisc, bvat, btaxamt, bntaxamt, bamount, bsubtotal;
        /// <summary>
        /// Figures of the whole bill as stored in APOS_BillPrint, read before any subtraction; the
        /// new values written back are computed from these.
        /// </summary>
        private double bpsubtotal, bpamount, bpdisc, bpvat, bptaxamt, bpntaxamt, bpcash, bpcreditcard, bpcheque, bptranamt, bpsettamt;

        /// <summary>
        /// Values written back to APOS_BillPrint, each the bill figure minus the line figure. For
        /// example, bpsubtotal 500 minus bsubtotal 120 gives subtotal 380.
        /// </summary>
        private double subtotal, amount, disc, vat, taxamt, ntaxamt, cash, crcard, cheque, tranamt, settamt;
        /// <summary>
        /// Sett_Mode picks which tender column loses the line amount, Bill_No links the line to its
        /// printed bill, and Bill_Status decides whether Sett_BillAmt is reduced or set to 0.
        /// </summary>
        private string bpsettmode, billno, bstatus;

        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only in the constructor to obtain a connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Builds con before InitializeComponent, so the connection exists before any
        /// designer-wired handler that uses it can run.
        /// </summary>
        public ManageSale()
        {
            // CreateConnection is called before SqlCon is read. The form keeps only the connection
            // string and opens and closes its own con around each statement.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Fills both combos when the form first loads. The POS list starts on its first code, and
        /// the selection list starts blank under the Category Wise option that the designer checks.
        /// </summary>
        private void ManageSale_Load(object sender, EventArgs e)
        {
            Login menu = (Login)this.Owner;
            try
            {
                // Every row of APOS_SaleInfo is bound, with no distinct, so a code stored on
                // several rows appears that many times in the list.
                String qr1 = "select POS_Code from APOS_SaleInfo";
                da = new SqlDataAdapter(qr1, con);
                ds = new DataSet();
                // Opened explicitly here. Fill also opens and closes a closed connection by
                // itself, and the DONE handler relies on that.
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();
                // With no rows the combo stays unbound, and cmbPOS.Text stays blank for every
                // later query.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    // Index 0 makes the first POS code the default that DONE works on.
                    cmbPOS.SelectedIndex = 0;
                }
                // Same list that rbtnCategory_CheckedChanged loads, which matches the Category
                // Wise option checked in the designer.
                String qr4 = "select Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(qr4, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Category_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables[0];
                    cmbCategory.DisplayMember = "Item_Description";
                    // -1 clears the selection, so cmbCategory.Text is empty until the user picks
                    // or types a value.
                    cmbCategory.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                // A database error ends loading at the failing query, and a combo not yet reached
                // stays unbound.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Any other exception ends loading at the same point.
                ex.ToString();
            }
        }

        /// <summary>
        /// Runs one of four passes chosen by two radio groups. Category Wise or Brand Wise (inside
        /// groupBox1) decides which APOS_Item_Master column is compared with cmbCategory.Text. All
        /// or Date Wise (placed directly on the form, so a separate group) decides whether lines
        /// are limited to the picker range. Every pass runs the same steps for each billing line:
        /// match, read line, read bill, subtract, update bill, delete line.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            try
            {
                // rbtnCategory and rbtnBrand share groupBox1, so only one of them is checked and
                // only one of the two outer branches runs.
                if (rbtnCategory.Checked == true)
                {
                    // All: every APOS_Billing line of the chosen POS code, whatever its date.
                    if (rbtnAll.Checked == true)
                    {

                        // Lists every line of the terminal. An item sold on several bills appears
                        // once per row, and each row drives one pass of the loop.
                        String qr1 = "select Item_Code,Location from APOS_Billing where POS_Code=@pos";
                        da = new SqlDataAdapter(qr1, con);
                        // cmbPOS.Text is trimmed here and at every later use, so all queries in
                        // the pass key on the same POS code.
                        da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        // dt was filled before the loop, so the deletes below do not change which
                        // rows are visited. Each visit queries the database again to get its
                        // current state.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {

                            // Looks up the item's category, because an APOS_Billing row carries
                            // only the item code.
                            String qr2 = "select Item_Category from APOS_Item_Master where Item_Code=@item";
                            da = new SqlDataAdapter(qr2, con);
                            da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Item_Master");
                            // An item code with no row in APOS_Item_Master returns nothing, and
                            // its line is left untouched.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Compares the combo text without regard to case, so a category
                                // typed in another case still matches. A NULL category reads as an
                                // empty string through DBNull.ToString.
                                if (cmbCategory.Text.Equals(ds.Tables[0].Rows[0]["Item_Category"].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {

                                    // Reads the line again by POS and item only and takes the
                                    // first row returned. Each pass deletes the rows it used, so a
                                    // later pass for the same item code finds a bill that still
                                    // holds it.
                                    String qr3 = "select Taxable_Amt,Discount,VAT,NonTax_Amt,SubTotal,NetAmount,Bill_No from APOS_Billing where POS_Code=@pos and Item_Code=@item";
                                    da = new SqlDataAdapter(qr3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_Billing");

                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        // Bill_No ties this line to its APOS_BillPrint row and is
                                        // the key for both the update and the delete.
                                        billno = ds.Tables[0].Rows[0]["Bill_No"].ToString();
                                        bvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        btaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        // NetAmount is the line's net figure. It comes off the
                                        // bill's Amount, off its settling tender and, for a paid
                                        // bill, off Sett_BillAmt.
                                        bamount = Convert.ToDouble(ds.Tables[0].Rows[0]["NetAmount"].ToString());
                                    }

                                    // Reads the printed bill row: its totals, tender split,
                                    // settlement mode and status, which the code below reduces by
                                    // this line.
                                    String qr5 = "select SubTotal,Amount,Discount,Bill_Status,VAT,Taxable_Amt,NonTax_Amt,Cash,Credit_Card,Cheque,Sett_Mode,Transfer_Amt,Sett_BillAmt from APOS_BillPrint where Bill_No=@billno and POS_Code=@pos";
                                    da = new SqlDataAdapter(qr5, con);
                                    da.SelectCommand.Parameters.AddWithValue("@billno", billno);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_BillPrint");
                                    // With no bill row, nothing is updated or deleted for this
                                    // line.
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bpsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        bpamount = Convert.ToDouble(ds.Tables[0].Rows[0]["Amount"].ToString());
                                        bpdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        bpvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        bptaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bpntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bpcash = Convert.ToDouble(ds.Tables[0].Rows[0]["Cash"].ToString());
                                        bpcreditcard = Convert.ToDouble(ds.Tables[0].Rows[0]["Credit_Card"].ToString());
                                        bpcheque = Convert.ToDouble(ds.Tables[0].Rows[0]["Cheque"].ToString());
                                        bpsettamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Sett_BillAmt"].ToString());
                                        bptranamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Transfer_Amt"].ToString());
                                        bpsettmode = ds.Tables[0].Rows[0]["Sett_Mode"].ToString();
                                        bstatus = ds.Tables[0].Rows[0]["Bill_Status"].ToString();

                                        // Starts from the stored tender amounts, so the two
                                        // tenders not named by Sett_Mode are written back
                                        // unchanged.
                                        cash = bpcash;
                                        cheque = bpcheque;
                                        crcard = bpcreditcard;

                                        // Only the tender named by Sett_Mode loses the line
                                        // amount, compared without regard to case. For example,
                                        // Sett_Mode "Cash", Cash 500 and NetAmount 120 give cash
                                        // 380, while Cheque and Credit_Card keep their values. A
                                        // mode that matches none of the three leaves all tenders
                                        // as stored.
                                        if (bpsettmode.Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cash = bpcash - bamount;
                                        }
                                        if (bpsettmode.Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cheque = bpcheque - bamount;
                                        }
                                        // The mode "Credit" reduces the Credit_Card column.
                                        if (bpsettmode.Equals("Credit", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            crcard = bpcreditcard - bamount;
                                        }

                                        // Each total drops by the line's own figure. For example,
                                        // Amount 500 with NetAmount 120 becomes 380, and Discount,
                                        // VAT, Taxable_Amt and NonTax_Amt drop the same way.
                                        subtotal = bpsubtotal - bsubtotal;
                                        amount = bpamount - bamount;
                                        disc = bpdisc - bdisc;
                                        vat = bpvat - bvat;
                                        taxamt = bptaxamt - btaxamt;
                                        ntaxamt = bpntaxamt - bntaxamt;
                                        // This is an exact, case-sensitive test. Any status other
                                        // than "Paid" writes Sett_BillAmt as 0; a paid bill's
                                        // settled amount drops by the line, so 500 minus 120 gives
                                        // 380.
                                        if (bstatus != "Paid")
                                        {
                                            settamt = 0;
                                        }
                                        else
                                        {
                                            settamt = bpsettamt - bamount;
                                        }

                                        // Changes only these ten columns; Sett_Mode, Bill_Status
                                        // and Transfer_Amt stay as stored.
                                        String qr6 = "update APOS_BillPrint set SubTotal=@subtotal,Amount=@amount,Discount=@disc,VAT=@vat,Taxable_Amt=@taxamt,NonTax_Amt=@ntaxamt,Cash=@cash,Credit_Card=@crcard,Cheque=@cheque,Sett_BillAmt=@settamt where Bill_No=@billno and POS_Code=@pos";

                                        cmd = new SqlCommand(qr6, con);
                                        // Must come after the subtraction above, since
                                        // AddBillPrintParameters reads the fields just computed
                                        // along with billno and cmbPOS.
                                        AddBillPrintParameters(cmd);
                                        // Opened around ExecuteNonQuery because a command, unlike
                                        // Fill, does not open its connection by itself.
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // Runs after the bill update and is keyed by the billno
                                        // read for this line, so the subtracted line is the one
                                        // removed. All rows of this item on this bill and POS are
                                        // removed together.
                                        String qr7 = "delete from APOS_Billing where Item_Code=@item and POS_Code=@pos and Bill_No=@billno";
                                        cmd = new SqlCommand(qr7, con);
                                        cmd.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@billno", billno);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        

                                    }
                                }
                            }
                        }
                        // Shown when the All pass ends, whether or not any line matched.
                        MessageBox.Show("Sale Manage Successfully");
                    }
                    // Date Wise runs the same pass, limited to lines whose Date lies between the
                    // two pickers, both ends included.
                    if (rbtndate.Checked == true)
                    {
                        // The pickers' text, in the designer's "dd MMMM yyyy" custom format, is
                        // passed as a string and converted on the server with style 103.
                        String qr1 = "select Item_Code,Location from APOS_Billing where POS_Code=@pos and Date between Convert(DateTime,@from,103) and Convert(DateTime,@to,103)";
                        da = new SqlDataAdapter(qr1, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        // Walks the dated rows as the All pass does, comparing Item_Category with
                        // cmbCategory.Text.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {

                            String qr2 = "select Item_Category from APOS_Item_Master where Item_Code=@item";
                            da = new SqlDataAdapter(qr2, con);
                            da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Item_Master");
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                if (cmbCategory.Text.Equals(ds.Tables[0].Rows[0]["Item_Category"].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {

                                    // Applies the date range again, so the first row taken lies
                                    // inside the range and not in an earlier or later sale of the
                                    // same item.
                                    String qr3 = "select Taxable_Amt,Discount,VAT,NonTax_Amt,SubTotal,NetAmount,Bill_No from APOS_Billing where POS_Code=@pos and Item_Code=@item and Date between Convert(DateTime,@from,103) and Convert(DateTime,@to,103)";
                                    da = new SqlDataAdapter(qr3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_Billing");

                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        billno = ds.Tables[0].Rows[0]["Bill_No"].ToString();
                                        bvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        btaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        bamount = Convert.ToDouble(ds.Tables[0].Rows[0]["NetAmount"].ToString());
                                    }

                                    // The bill lookup is not limited by date; from here the
                                    // subtraction, update and delete repeat the All pass.
                                    String qr5 = "select SubTotal,Amount,Discount,Bill_Status,VAT,Taxable_Amt,NonTax_Amt,Cash,Credit_Card,Cheque,Sett_Mode,Transfer_Amt,Sett_BillAmt from APOS_BillPrint where Bill_No=@billno and POS_Code=@pos";
                                    da = new SqlDataAdapter(qr5, con);
                                    da.SelectCommand.Parameters.AddWithValue("@billno", billno);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_BillPrint");
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bpsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        bpamount = Convert.ToDouble(ds.Tables[0].Rows[0]["Amount"].ToString());
                                        bpdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        bpvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        bptaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bpntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bpcash = Convert.ToDouble(ds.Tables[0].Rows[0]["Cash"].ToString());
                                        bpcreditcard = Convert.ToDouble(ds.Tables[0].Rows[0]["Credit_Card"].ToString());
                                        bpcheque = Convert.ToDouble(ds.Tables[0].Rows[0]["Cheque"].ToString());
                                        bpsettamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Sett_BillAmt"].ToString());
                                        bptranamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Transfer_Amt"].ToString());
                                        bpsettmode = ds.Tables[0].Rows[0]["Sett_Mode"].ToString();
                                        bstatus = ds.Tables[0].Rows[0]["Bill_Status"].ToString();

                                        cash = bpcash;
                                        cheque = bpcheque;
                                        crcard = bpcreditcard;

                                        // Only the tender column named by Sett_Mode shrinks by
                                        // bamount; the other two keep the values just copied.
                                        if (bpsettmode.Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cash = bpcash - bamount;
                                        }
                                        if (bpsettmode.Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cheque = bpcheque - bamount;
                                        }
                                        if (bpsettmode.Equals("Credit", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            crcard = bpcreditcard - bamount;
                                        }

                                        // Totals fall by this line's values. For example, SubTotal
                                        // 300 minus a line SubTotal of 50 leaves 250.
                                        subtotal = bpsubtotal - bsubtotal;
                                        amount = bpamount - bamount;
                                        disc = bpdisc - bdisc;
                                        vat = bpvat - bvat;
                                        taxamt = bptaxamt - btaxamt;
                                        ntaxamt = bpntaxamt - bntaxamt;
                                        // An unpaid bill gets Sett_BillAmt 0; a paid one loses
                                        // bamount from it.
                                        if (bstatus != "Paid")
                                        {
                                            settamt = 0;
                                        }
                                        else
                                        {
                                            settamt = bpsettamt - bamount;
                                        }

                                        String qr6 = "update APOS_BillPrint set SubTotal=@subtotal,Amount=@amount,Discount=@disc,VAT=@vat,Taxable_Amt=@taxamt,NonTax_Amt=@ntaxamt,Cash=@cash,Credit_Card=@crcard,Cheque=@cheque,Sett_BillAmt=@settamt where Bill_No=@billno and POS_Code=@pos";

                                        cmd = new SqlCommand(qr6, con);
                                        // Reads the fields set in this iteration, so it has to
                                        // stay after the computations above.
                                        AddBillPrintParameters(cmd);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // Removes the line only after its amounts have been taken
                                        // off the bill totals.
                                        String qr7 = "delete from APOS_Billing where Item_Code=@item and POS_Code=@pos and Bill_No=@billno";
                                        cmd = new SqlCommand(qr7, con);
                                        cmd.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@billno", billno);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                    }
                                }
                            }
                        }

                    }
                    // Shown when the category branch finishes, whichever range option ran.
                    MessageBox.Show("Sale Manage Successfully");
                }
                // Brand Wise: cmbCategory then holds the brands loaded by
                // rbtnBrand_CheckedChanged, and each item's Brand column is compared with it
                // instead of Item_Category.
                if (rbtnBrand.Checked == true)
                {
                    // All range for brands: every line of the POS code.
                    if (rbtnAll.Checked == true)
                    {

                        // Same terminal-wide list as the category All pass; each row drives one
                        // brand check.
                        String qr1 = "select Item_Code,Location from APOS_Billing where POS_Code=@pos";
                        da = new SqlDataAdapter(qr1, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {

                            // Brand of the line's item; an item with no master row is skipped.
                            String qr2 = "select Brand from APOS_Item_Master where Item_Code=@item";
                            da = new SqlDataAdapter(qr2, con);
                            da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Item_Master");
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // The combo text is compared with the brand without regard to
                                // case.
                                if (cmbCategory.Text.Equals(ds.Tables[0].Rows[0]["Brand"].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {

                                    // As in the category pass, the first remaining row for this
                                    // item supplies the figures, and earlier deletes send later
                                    // passes on to other bills.
                                    String qr3 = "select Taxable_Amt,Discount,VAT,NonTax_Amt,SubTotal,NetAmount,Bill_No from APOS_Billing where POS_Code=@pos and Item_Code=@item";
                                    da = new SqlDataAdapter(qr3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_Billing");

                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        billno = ds.Tables[0].Rows[0]["Bill_No"].ToString();
                                        bvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        btaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        bamount = Convert.ToDouble(ds.Tables[0].Rows[0]["NetAmount"].ToString());
                                    }

                                    // Bill lookup keyed by the billno of the line just read.
                                    String qr5 = "select SubTotal,Amount,Discount,Bill_Status,VAT,Taxable_Amt,NonTax_Amt,Cash,Credit_Card,Cheque,Sett_Mode,Transfer_Amt,Sett_BillAmt from APOS_BillPrint where Bill_No=@billno and POS_Code=@pos";
                                    da = new SqlDataAdapter(qr5, con);
                                    da.SelectCommand.Parameters.AddWithValue("@billno", billno);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_BillPrint");
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bpsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        bpamount = Convert.ToDouble(ds.Tables[0].Rows[0]["Amount"].ToString());
                                        bpdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        bpvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        bptaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bpntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bpcash = Convert.ToDouble(ds.Tables[0].Rows[0]["Cash"].ToString());
                                        bpcreditcard = Convert.ToDouble(ds.Tables[0].Rows[0]["Credit_Card"].ToString());
                                        bpcheque = Convert.ToDouble(ds.Tables[0].Rows[0]["Cheque"].ToString());
                                        bpsettamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Sett_BillAmt"].ToString());
                                        bptranamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Transfer_Amt"].ToString());
                                        bpsettmode = ds.Tables[0].Rows[0]["Sett_Mode"].ToString();
                                        bstatus = ds.Tables[0].Rows[0]["Bill_Status"].ToString();

                                        cash = bpcash;
                                        cheque = bpcheque;
                                        crcard = bpcreditcard;

                                        // Settlement mode selects the one tender column that
                                        // shrinks. For example, Sett_Mode "Cheque", Cheque 300 and
                                        // NetAmount 50 give cheque 250.
                                        if (bpsettmode.Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cash = bpcash - bamount;
                                        }
                                        if (bpsettmode.Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cheque = bpcheque - bamount;
                                        }
                                        if (bpsettmode.Equals("Credit", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            crcard = bpcreditcard - bamount;
                                        }

                                        // Amount, Discount, VAT and the taxable and non-taxable
                                        // parts each lose the line's matching value.
                                        subtotal = bpsubtotal - bsubtotal;
                                        amount = bpamount - bamount;
                                        disc = bpdisc - bdisc;
                                        vat = bpvat - bvat;
                                        taxamt = bptaxamt - btaxamt;
                                        ntaxamt = bpntaxamt - bntaxamt;
                                        // Only the exact status "Paid" keeps a reduced
                                        // Sett_BillAmt; any other status writes 0.
                                        if (bstatus != "Paid")
                                        {
                                            settamt = 0;
                                        }
                                        else
                                        {
                                            settamt = bpsettamt - bamount;
                                        }

                                        String qr6 = "update APOS_BillPrint set SubTotal=@subtotal,Amount=@amount,Discount=@disc,VAT=@vat,Taxable_Amt=@taxamt,NonTax_Amt=@ntaxamt,Cash=@cash,Credit_Card=@crcard,Cheque=@cheque,Sett_BillAmt=@settamt where Bill_No=@billno and POS_Code=@pos";

                                        cmd = new SqlCommand(qr6, con);
                                        // Binds the figures computed just above, plus billno and
                                        // the POS code, to the bill update.
                                        AddBillPrintParameters(cmd);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // Deletes the line that was just subtracted from its bill.
                                        String qr7 = "delete from APOS_Billing where Item_Code=@item and POS_Code=@pos and Bill_No=@billno";
                                        cmd = new SqlCommand(qr7, con);
                                        cmd.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@billno", billno);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        

                                    }
                                }
                            }
                        }
                        // Shown when the brand All pass ends.
                        MessageBox.Show("Sale Manage Successfully");
                    }
                    // Brand pass limited to the picker range.
                    if (rbtndate.Checked == true)
                    {
                        // Same date-bounded list as the category Date Wise pass.
                        String qr1 = "select Item_Code,Location from APOS_Billing where POS_Code=@pos and Date between Convert(DateTime,@from,103) and Convert(DateTime,@to,103)";
                        da = new SqlDataAdapter(qr1, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            // Brand lookup for the dated line's item.
                            String qr2 = "select Brand from APOS_Item_Master where Item_Code=@item";
                            da = new SqlDataAdapter(qr2, con);
                            da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Item_Master");
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                if (cmbCategory.Text.Equals(ds.Tables[0].Rows[0]["Brand"].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {

                                    // The range is repeated so the line read lies inside the
                                    // dates.
                                    String qr3 = "select Taxable_Amt,Discount,VAT,NonTax_Amt,SubTotal,NetAmount,Bill_No from APOS_Billing where POS_Code=@pos and Item_Code=@item and Date between Convert(DateTime,@from,103) and Convert(DateTime,@to,103)";
                                    da = new SqlDataAdapter(qr3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_Billing");

                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        billno = ds.Tables[0].Rows[0]["Bill_No"].ToString();
                                        bvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        btaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        bamount = Convert.ToDouble(ds.Tables[0].Rows[0]["NetAmount"].ToString());
                                    }

                                    // Bill row for the dated line, looked up by bill and POS only.
                                    String qr5 = "select SubTotal,Amount,Discount,Bill_Status,VAT,Taxable_Amt,NonTax_Amt,Cash,Credit_Card,Cheque,Sett_Mode,Transfer_Amt,Sett_BillAmt from APOS_BillPrint where Bill_No=@billno and POS_Code=@pos";
                                    da = new SqlDataAdapter(qr5, con);
                                    da.SelectCommand.Parameters.AddWithValue("@billno", billno);
                                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds, "APOS_BillPrint");
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        bpsubtotal = Convert.ToDouble(ds.Tables[0].Rows[0]["SubTotal"].ToString());
                                        bpamount = Convert.ToDouble(ds.Tables[0].Rows[0]["Amount"].ToString());
                                        bpdisc = Convert.ToDouble(ds.Tables[0].Rows[0]["Discount"].ToString());
                                        bpvat = Convert.ToDouble(ds.Tables[0].Rows[0]["VAT"].ToString());
                                        bptaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Taxable_Amt"].ToString());
                                        bpntaxamt = Convert.ToDouble(ds.Tables[0].Rows[0]["NonTax_Amt"].ToString());
                                        bpcash = Convert.ToDouble(ds.Tables[0].Rows[0]["Cash"].ToString());
                                        bpcreditcard = Convert.ToDouble(ds.Tables[0].Rows[0]["Credit_Card"].ToString());
                                        bpcheque = Convert.ToDouble(ds.Tables[0].Rows[0]["Cheque"].ToString());
                                        bpsettamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Sett_BillAmt"].ToString());
                                        bptranamt = Convert.ToDouble(ds.Tables[0].Rows[0]["Transfer_Amt"].ToString());
                                        bpsettmode = ds.Tables[0].Rows[0]["Sett_Mode"].ToString();
                                        bstatus = ds.Tables[0].Rows[0]["Bill_Status"].ToString();

                                        cash = bpcash;
                                        cheque = bpcheque;
                                        crcard = bpcreditcard;

                                        // The tender reduction follows Sett_Mode as in the other
                                        // three passes.
                                        if (bpsettmode.Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cash = bpcash - bamount;
                                        }
                                        if (bpsettmode.Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            cheque = bpcheque - bamount;
                                        }
                                        if (bpsettmode.Equals("Credit", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            crcard = bpcreditcard - bamount;
                                        }

                                        // Subtracts the dated line's figures from the bill's
                                        // stored totals.
                                        subtotal = bpsubtotal - bsubtotal;
                                        amount = bpamount - bamount;
                                        disc = bpdisc - bdisc;
                                        vat = bpvat - bvat;
                                        taxamt = bptaxamt - btaxamt;
                                        ntaxamt = bpntaxamt - bntaxamt;
                                        // Unpaid bills get Sett_BillAmt 0; paid ones lose the line
                                        // amount.
                                        if (bstatus != "Paid")
                                        {
                                            settamt = 0;
                                        }
                                        else
                                        {
                                            settamt = bpsettamt - bamount;
                                        }

                                        String qr6 = "update APOS_BillPrint set SubTotal=@subtotal,Amount=@amount,Discount=@disc,VAT=@vat,Taxable_Amt=@taxamt,NonTax_Amt=@ntaxamt,Cash=@cash,Credit_Card=@crcard,Cheque=@cheque,Sett_BillAmt=@settamt where Bill_No=@billno and POS_Code=@pos";

                                        cmd = new SqlCommand(qr6, con);
                                        // Must run after the fields above are set for this line.
                                        AddBillPrintParameters(cmd);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // Removes the dated line once the bill no longer counts
                                        // it.
                                        String qr7 = "delete from APOS_Billing where Item_Code=@item and POS_Code=@pos and Bill_No=@billno";
                                        cmd = new SqlCommand(qr7, con);
                                        cmd.Parameters.AddWithValue("@item", dr["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@billno", billno);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                    }
                                }
                            }
                        }
                        
                        

                    }
                    // Shown when the brand branch finishes.
                    MessageBox.Show("Sale Manage Successfully");
                }
            }
            catch (SqlException ex)
            {
                // A database error stops the pass at the failing line. Lines already handled stay
                // updated and deleted, and later ones stay as they were.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Other failures, such as a numeric column that does not parse, end the pass the
                // same way.
                ex.ToString();
            }
        }

        /// <summary>
        /// Binds the ten new bill figures and the two keys from instance fields to the
        /// APOS_BillPrint update. Amounts go as strings with two decimals, so 380 becomes "380.00"
        /// and 12.5 becomes "12.50".
        /// </summary>
        private void AddBillPrintParameters(SqlCommand command)
        {
            command.Parameters.AddWithValue("@subtotal", subtotal.ToString("0.00"));
            command.Parameters.AddWithValue("@amount", amount.ToString("0.00"));
            command.Parameters.AddWithValue("@disc", disc.ToString("0.00"));
            command.Parameters.AddWithValue("@vat", vat.ToString("0.00"));
            command.Parameters.AddWithValue("@taxamt", taxamt.ToString("0.00"));
            command.Parameters.AddWithValue("@ntaxamt", ntaxamt.ToString("0.00"));
            command.Parameters.AddWithValue("@cash", cash.ToString("0.00"));
            command.Parameters.AddWithValue("@crcard", crcard.ToString("0.00"));
            command.Parameters.AddWithValue("@cheque", cheque.ToString("0.00"));
            command.Parameters.AddWithValue("@settamt", settamt.ToString("0.00"));
            // billno and the trimmed POS code select the bill row. They are the same values the
            // following delete uses for the line.
            command.Parameters.AddWithValue("@billno", billno);
            command.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
        }

        /// <summary>
        /// Asks for confirmation before closing; Cancel keeps the form open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Toolbar close, with the same confirmation as the CLOSE button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Wired to FormClosed by the designer; it runs no code.
        /// </summary>
        private void ManageSale_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on every change of this button's Checked state, checked or unchecked, so any switch
        /// between the two modes calls it. It reloads the selection combo with category
        /// descriptions.
        /// </summary>
        private void rbtnCategory_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears the text first, so a previous brand or category is not carried into the
                // new list.
                cmbCategory.Text = "";
                // Same query as in the Load handler.
                String qr4 = "select Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(qr4, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Category_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables[0];
                    cmbCategory.DisplayMember = "Item_Description";
                    // No category is preselected, so the user must choose one before DONE matches
                    // anything but an empty category.
                    cmbCategory.SelectedIndex = -1;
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
        }

        /// <summary>
        /// Like the category handler, but loads brands for the Brand Wise pass; it also fires on
        /// both checking and unchecking.
        /// </summary>
        private void rbtnBrand_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmbCategory.Text = "";
                // distinct keeps one entry per brand, even though many items share a brand.
                String qr4 = "select distinct Brand from APOS_Item_Master";
                da = new SqlDataAdapter(qr4, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables[0];
                    cmbCategory.DisplayMember = "Brand";
                    cmbCategory.SelectedIndex = -1;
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
                // Calls Close even when the query threw, so con is not left open by this handler.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even when a child
        /// control has focus. It then asks the same close question as the buttons.
        /// </summary>
        private void ManageSale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (result == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
