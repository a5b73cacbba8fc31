/*
 * Looks up bills for a point-of-sale screen built with Windows Forms. Three pairs of combo boxes
 * each pick a POS terminal and then a bill that is paid, pending or cancelled, and the bill's line
 * items, amount and customer are loaded from SQL Server into a grid and text boxes. Picking a
 * terminal resolves the working location into the shared field defloc and refills that pair's bill
 * list. Picking a bill then queries with the same defloc, session and firm, so the terminal must
 * be chosen first. Every query goes through the one shared connection con. The remaining handlers
 * block typing in display-only boxes, limit amount boxes to one decimal number, derive the
 * customer credit for split payments and open help documents.
 */
namespace POS
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class BillOperation : Form
    {
        /// <summary>
        /// Asks for confirmation first; only OK closes the form, and Cancel leaves it open with
        /// everything on it unchanged.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Refreshes the paid bill list for the chosen terminal. It works out the location, picks
        /// the date filter by user level, fills cmbUBillNo, and then resets the paid-bill grid and
        /// detail boxes so nothing from the previous terminal stays on screen.
        /// </summary>
        private void cmbUPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If the form is not an MDI child, MdiParent is null, and the exception is caught
                // below, which leaves the lists as they were.
                string text = base.MdiParent.Text;
                // The working date is read from the MDI parent's title bar: the regex takes the
                // first run of three slash-separated digit groups, and that matched text is used
                // as is.
                Match match = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(text);
                this.date = match.Value;
                // Only the first row flagged Default_Set='True' is used; if there is none,
                // assignloc keeps whatever value it held before this call.
                this.da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True'", con);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_DefaultLocation"].Rows[0];
                    this.assignloc = row["Location"].ToString();
                }
                // A location assigned to this POS code overrides the default. There is no con.Open
                // here because Fill opens a closed connection itself and closes it again
                // afterwards.
                this.da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code", con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    // With no assigned location the default is used. The bill handler reads defloc
                    // later, so the bill list and the bill details key on the same location.
                    this.defloc = this.assignloc;
                }
                // Users at level T or Admin filter by the date in dateTimePicker2, so they can
                // pick any day. Everyone else is held to the date taken from the title bar.
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    // Style 103 makes SQL Server read the date text as day/month/year. distinct
                    // plus order by gives one sorted entry per bill number, even when
                    // APOS_BillPrint holds several rows for a bill.
                    this.da = new SqlDataAdapter("select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.dateTimePicker2.Text);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    con.Close();
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        // Binding and then setting SelectedIndex to -1 leaves no bill chosen, so
                        // details load only once the user picks a number.
                        this.cmbUBillNo.DataSource = this.ds.Tables[0];
                        this.cmbUBillNo.DisplayMember = "Bill_No";
                        this.cmbUBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        // With no paid bills the list is unbound, so numbers from another terminal
                        // are not offered.
                        this.cmbUBillNo.DataSource = null;
                    }
                    // Clearing cmbUBillNo.Text raises its TextChanged handler when the text was
                    // not already empty, and that handler then runs its lookup with a blank bill
                    // number.
                    this.dataGridView2.DataSource = null;
                    this.cmbUBillNo.Text = "";
                    this.txtNTotal.Text = "";
                    this.txtCCode.Text = "";
                    this.txtUCName.Text = "";
                    this.cmbComment.Text = "";
                }
                else
                {
                    // Same query as the privileged branch, except the date comes from the title
                    // bar instead of the date picker.
                    this.da = new SqlDataAdapter("select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    con.Close();
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.cmbUBillNo.DataSource = this.ds.Tables[0];
                        this.cmbUBillNo.DisplayMember = "Bill_No";
                        this.cmbUBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbUBillNo.DataSource = null;
                    }
                    this.dataGridView2.DataSource = null;
                    this.cmbUBillNo.Text = "";
                    this.txtNTotal.Text = "";
                    this.txtCCode.Text = "";
                    this.txtUCName.Text = "";
                    this.cmbComment.Text = "";
                }
            }
            catch (SqlException exception)
            {
                // Errors here end the refresh without any message to the user; the finally block
                // still closes con.
                exception.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
            finally
            {
                // Closing in finally matters because an exception between Open and Close would
                // leave con open, and calling Open again on an open SqlConnection throws on the
                // next lookup.
                con.Close();
            }
        }

        /// <summary>
        /// Loads one paid bill on every change of the bill text, whether typed or set by code. It
        /// runs three queries in order: line items into dataGridView2, then amount and settlement
        /// mode, then the customer. Each uses the defloc, session and firm already set by the
        /// terminal handler.
        /// </summary>
        private void cmbUBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The customer boxes are cleared first, so a bill with no APOS_CustBill row does
                // not show the previous bill's customer.
                this.txtCCode.Text = "";
                this.txtUCName.Text = "";
                this.cmbComment.Text = "";
                // Line items are joined to the bill print record on bill number, POS code and
                // session. If several APOS_BillPrint rows match those keys, each item appears once
                // per matching row.
                this.da = new SqlDataAdapter("select B.Item_Code,B.Item_Description,B.Quantity,B.MRP,B.Rate,B.NetAmount,BP.Voucher_No,BP.Sett_Type,BP.Sett_Date,BP.Billing_Time,B.Type from APOS_Billing as B Inner Join APOS_BillPrint as BP on B.Bill_No=BP.Bill_No and B.POS_Code=BP.POS_Code and B.Session=BP.Session where B.Bill_Status='Paid' and B.Bill_No=@Bill_No and B.POS_Code=@POS_Code and B.Location=@Location and B.Session=@Session and B.Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                // Columns are bound by position to columns made in the designer, so the grid must
                // already have at least nine. The Name and DataPropertyName set here decide which
                // query field each column shows.
                this.dataGridView2.AutoGenerateColumns = false;
                this.dataGridView2.Columns[0].Name = "Item_Code";
                this.dataGridView2.Columns[0].DataPropertyName = "Item_Code";
                this.dataGridView2.Columns[1].Name = "Item_Description";
                this.dataGridView2.Columns[1].DataPropertyName = "Item_Description";
                this.dataGridView2.Columns[2].Name = "Quantity";
                this.dataGridView2.Columns[2].DataPropertyName = "Quantity";
                this.dataGridView2.Columns[3].Name = "MRP";
                this.dataGridView2.Columns[3].DataPropertyName = "MRP";
                this.dataGridView2.Columns[4].Name = "Rate";
                this.dataGridView2.Columns[4].DataPropertyName = "Rate";
                this.dataGridView2.Columns[5].Name = "NetAmount";
                this.dataGridView2.Columns[5].DataPropertyName = "NetAmount";
                this.dataGridView2.Columns[6].Name = "Voucher_No";
                this.dataGridView2.Columns[6].DataPropertyName = "Voucher_No";
                this.dataGridView2.Columns[7].Name = "Sett_Type";
                this.dataGridView2.Columns[7].DataPropertyName = "Sett_Type";
                this.dataGridView2.Columns[8].Name = "Type";
                this.dataGridView2.Columns[8].DataPropertyName = "Type";
                // Unlike the pending and cancelled grids, this grid is bound even when the query
                // returns no rows, which simply shows an empty grid.
                this.dataGridView2.DataSource = this.dt;
                // Binding selects the first cell by default; ClearSelection removes that
                // highlight.
                this.dataGridView2.ClearSelection();
                // Only the first matching APOS_BillPrint row supplies the amount and settlement
                // mode; custsett is a form-level field that this call overwrites.
                this.da = new SqlDataAdapter("select Amount,Sett_Mode from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_BillPrint");
                con.Close();
                if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_BillPrint"].Rows[0];
                    this.txtNTotal.Text = row["Amount"].ToString();
                    this.custsett = row["Sett_Mode"].ToString();
                }
                // Customer code, name and comment come from the first matching APOS_CustBill row.
                // If there is none, the boxes stay empty from the clear at the top.
                this.da = new SqlDataAdapter("Select Cust_Code,Cust_Name,Comments from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_CustBill");
                con.Close();
                if (this.ds.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    DataRow row2 = this.ds.Tables["APOS_CustBill"].Rows[0];
                    this.txtCCode.Text = row2["Cust_Code"].ToString();
                    this.txtUCName.Text = row2["Cust_Name"].ToString();
                    this.cmbComment.Text = row2["Comments"].ToString();
                }
            }
            catch (SqlException exception)
            {
                // Any failure shows this lookup's fixed error message. Boxes and grids filled
                // before the failure keep their new values.
                exception.ToString();
                MessageBox.Show("RunTime Error 40048", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                exception2.ToString();
                MessageBox.Show("RunTime Error 40048", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Refreshes the pending bill list for the terminal in cmbBPOS. It runs on text change
        /// rather than selection, so every edit of the terminal text repeats the location and bill
        /// queries.
        /// </summary>
        private void cmbBPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string text = base.MdiParent.Text;
                // The date comes from the title bar in the same way as for the paid lookup.
                Match match = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(text);
                this.date = match.Value;
                // Location is resolved as in the paid lookup: a location assigned to the terminal,
                // otherwise the default one.
                this.da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True'", con);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_DefaultLocation"].Rows[0];
                    this.assignloc = row["Location"].ToString();
                }
                this.da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code", con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                // For level T or Admin the pending list has no date filter at all, so every
                // pending bill for the terminal, location, session and firm is offered. Other
                // users see only pending bills on the title-bar date.
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    this.da = new SqlDataAdapter("select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    con.Close();
                    // The list is bound even when empty, which replaces any earlier terminal's
                    // numbers with an empty list.
                    this.cmbBBillNo.DataSource = this.ds.Tables[0];
                    this.cmbBBillNo.DisplayMember = "Bill_No";
                    this.cmbBBillNo.SelectedIndex = -1;
                    this.txtNAmt.Text = "";
                    // Clearing the text can raise cmbBBillNo_TextChanged, which then looks up a
                    // blank bill number.
                    this.cmbBBillNo.Text = "";
                    this.txtBCId.Text = "";
                    this.txtBCustName.Text = "";
                    this.txtComment.Text = "";
                }
                else
                {
                    // For other users the date from the title bar is added to the filter, read as
                    // day/month/year through style 103.
                    this.da = new SqlDataAdapter("select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    con.Close();
                    this.cmbBBillNo.DataSource = this.ds.Tables[0];
                    this.cmbBBillNo.DisplayMember = "Bill_No";
                    this.cmbBBillNo.SelectedIndex = -1;
                    this.txtNAmt.Text = "";
                    this.cmbBBillNo.Text = "";
                    this.txtBCId.Text = "";
                    this.txtBCustName.Text = "";
                    this.txtComment.Text = "";
                }
            }
            catch (SqlException exception)
            {
                // Errors end the refresh with no message; finally still closes the connection.
                exception.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads a pending bill's items, amount and customer. The item query reads APOS_Billing
        /// alone with no status condition, so it shows the stored items for that number whatever
        /// their status. This grid also shows discount and VAT percentage columns.
        /// </summary>
        private void cmbBBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtBCId.Text = "";
                this.txtBCustName.Text = "";
                this.txtComment.Text = "";
                this.da = new SqlDataAdapter("select Item_Code,Item_Description,Quantity,MRP,Rate,Discount_Percentage,VAT_Percentage,NetAmount,Type from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                // Columns are mapped only when there are rows to show; they are matched to the
                // designer columns by position, so the grid needs nine columns.
                if (this.dt.Rows.Count > 0)
                {
                    this.dataGridView3.AutoGenerateColumns = false;
                    this.dataGridView3.Columns[0].Name = "Item_Code";
                    this.dataGridView3.Columns[0].DataPropertyName = "Item_Code";
                    this.dataGridView3.Columns[1].Name = "Item_Description";
                    this.dataGridView3.Columns[1].DataPropertyName = "Item_Description";
                    this.dataGridView3.Columns[2].Name = "Quantity";
                    this.dataGridView3.Columns[2].DataPropertyName = "Quantity";
                    this.dataGridView3.Columns[3].Name = "MRP";
                    this.dataGridView3.Columns[3].DataPropertyName = "MRP";
                    this.dataGridView3.Columns[4].Name = "Rate";
                    this.dataGridView3.Columns[4].DataPropertyName = "Rate";
                    this.dataGridView3.Columns[5].Name = "Discount_Percentage";
                    this.dataGridView3.Columns[5].DataPropertyName = "Discount_Percentage";
                    this.dataGridView3.Columns[6].Name = "VAT_Percentage";
                    this.dataGridView3.Columns[6].DataPropertyName = "VAT_Percentage";
                    this.dataGridView3.Columns[7].Name = "NetAmount";
                    this.dataGridView3.Columns[7].DataPropertyName = "NetAmount";
                    this.dataGridView3.Columns[8].Name = "Type";
                    this.dataGridView3.Columns[8].DataPropertyName = "Type";
                    this.dataGridView3.DataSource = this.dt;
                    this.dataGridView3.ClearSelection();
                }
                else
                {
                    // The grid is unbound before Rows.Clear because clearing the rows of a
                    // data-bound DataGridView throws. Together the two steps leave no items from
                    // the previous bill.
                    this.dataGridView3.DataSource = null;
                    this.dataGridView3.Rows.Clear();
                }
                // The amount goes to txtNAmt, and custsett is overwritten from the first matching
                // row, just as in the paid lookup.
                this.da = new SqlDataAdapter("select Amount,Sett_Mode from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_BillPrint");
                con.Close();
                if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_BillPrint"].Rows[0];
                    this.txtNAmt.Text = row["Amount"].ToString();
                    this.custsett = row["Sett_Mode"].ToString();
                }
                // Customer details come from the first matching APOS_CustBill row; the boxes were
                // cleared at the top, so they stay empty when no row matches.
                this.da = new SqlDataAdapter("select Cust_Code,Cust_Name,Comments from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_CustBill");
                con.Close();
                if (this.ds.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    DataRow row2 = this.ds.Tables["APOS_CustBill"].Rows[0];
                    this.txtBCId.Text = row2["Cust_Code"].ToString();
                    this.txtBCustName.Text = row2["Cust_Name"].ToString();
                    this.txtComment.Text = row2["Comments"].ToString();
                }
            }
            catch (SqlException exception)
            {
                exception.ToString();
                // This lookup's fixed error message is shown for both database and other errors.
                MessageBox.Show("RunTime Error 40049", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                exception2.ToString();
                MessageBox.Show("RunTime Error 40049", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Refreshes the cancelled bill list for the terminal in cmbUBPOS, using the same location
        /// rule and date rule as the pending lookup.
        /// </summary>
        private void cmbUBPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string text = base.MdiParent.Text;
                Match match = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(text);
                this.date = match.Value;
                this.da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True'", con);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_DefaultLocation"].Rows[0];
                    this.assignloc = row["Location"].ToString();
                }
                this.da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code", con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                // Level T or Admin sees cancelled bills from every date; other users see only the
                // title-bar date.
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    this.da = new SqlDataAdapter("select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    con.Close();
                    // The list is bound even when empty, with no bill selected, and the detail
                    // boxes are then cleared.
                    this.cmbUBBillNo.DataSource = this.ds.Tables[0];
                    this.cmbUBBillNo.DisplayMember = "Bill_No";
                    this.cmbUBBillNo.SelectedIndex = -1;
                    this.txtUBNAmt.Text = "";
                    // Clearing the text can raise cmbUBBillNo_TextChanged with a blank bill
                    // number.
                    this.cmbUBBillNo.Text = "";
                    this.txtUBCustId.Text = "";
                    this.txtUBCustName.Text = "";
                    this.cmbUBComments.Text = "";
                }
                else
                {
                    // The non-privileged query differs only by its date condition.
                    this.da = new SqlDataAdapter("select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Cancelled' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    con.Close();
                    this.cmbUBBillNo.DataSource = this.ds.Tables[0];
                    this.cmbUBBillNo.DisplayMember = "Bill_No";
                    this.cmbUBBillNo.SelectedIndex = -1;
                    this.txtUBNAmt.Text = "";
                    this.cmbUBBillNo.Text = "";
                    this.txtUBCustId.Text = "";
                    this.txtUBCustName.Text = "";
                    this.cmbUBComments.Text = "";
                }
            }
            catch (SqlException exception)
            {
                // Errors end the refresh with no message; finally still closes con.
                exception.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads a cancelled bill's items, amount and customer. Both the item query and the amount
        /// query require Bill_Status='Cancelled', so a paid or pending number gives an empty grid
        /// and no new amount. The customer query has no status condition, so customer details can
        /// still appear.
        /// </summary>
        private void cmbUBBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtUBCustId.Text = "";
                this.txtUBCustName.Text = "";
                this.cmbUBComments.Text = "";
                this.da = new SqlDataAdapter("select Item_Code,Item_Description,Quantity,MRP,Rate,Discount_Percentage,VAT_Percentage,NetAmount,Type from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                // Columns are mapped by position only when rows exist, in the same nine-column
                // layout as the pending grid.
                if (this.dt.Rows.Count > 0)
                {
                    this.dataGridView4.AutoGenerateColumns = false;
                    this.dataGridView4.Columns[0].Name = "Item_Code";
                    this.dataGridView4.Columns[0].DataPropertyName = "Item_Code";
                    this.dataGridView4.Columns[1].Name = "Item_Description";
                    this.dataGridView4.Columns[1].DataPropertyName = "Item_Description";
                    this.dataGridView4.Columns[2].Name = "Quantity";
                    this.dataGridView4.Columns[2].DataPropertyName = "Quantity";
                    this.dataGridView4.Columns[3].Name = "MRP";
                    this.dataGridView4.Columns[3].DataPropertyName = "MRP";
                    this.dataGridView4.Columns[4].Name = "Rate";
                    this.dataGridView4.Columns[4].DataPropertyName = "Rate";
                    this.dataGridView4.Columns[5].Name = "Discount_Percentage";
                    this.dataGridView4.Columns[5].DataPropertyName = "Discount_Percentage";
                    this.dataGridView4.Columns[6].Name = "VAT_Percentage";
                    this.dataGridView4.Columns[6].DataPropertyName = "VAT_Percentage";
                    this.dataGridView4.Columns[7].Name = "NetAmount";
                    this.dataGridView4.Columns[7].DataPropertyName = "NetAmount";
                    this.dataGridView4.Columns[8].Name = "Type";
                    this.dataGridView4.Columns[8].DataPropertyName = "Type";
                    this.dataGridView4.DataSource = this.dt;
                    this.dataGridView4.ClearSelection();
                }
                else
                {
                    // Unbinding first allows Rows.Clear, which throws on a bound grid.
                    this.dataGridView4.DataSource = null;
                    this.dataGridView4.Rows.Clear();
                }
                // Only the first cancelled APOS_BillPrint row sets txtUBNAmt and the shared
                // custsett field.
                this.da = new SqlDataAdapter("select Amount,Sett_Mode from APOS_BillPrint where Bill_No=@Bill_No and Bill_Status='Cancelled' and Location=@Location and POS_Code=@POS_Code and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_BillPrint");
                con.Close();
                if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_BillPrint"].Rows[0];
                    this.txtUBNAmt.Text = row["Amount"].ToString();
                    this.custsett = row["Sett_Mode"].ToString();
                }
                // The customer is taken from the first APOS_CustBill row for the bill, whatever
                // the bill's status.
                this.da = new SqlDataAdapter("select Cust_Code,Cust_Name,Comments from APOS_CustBill where Bill_No=@Bill_No and Location=@Location and POS_Code=@POS_Code and Session=@Session and Firm=@Firm", con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_CustBill");
                con.Close();
                if (this.ds.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    DataRow row2 = this.ds.Tables["APOS_CustBill"].Rows[0];
                    this.txtUBCustId.Text = row2["Cust_Code"].ToString();
                    this.txtUBCustName.Text = row2["Cust_Name"].ToString();
                    this.cmbUBComments.Text = row2["Comments"].ToString();
                }
            }
            catch (SqlException exception)
            {
                exception.ToString();
                // Shows this lookup's fixed error message and leaves any boxes already filled as
                // they are.
                MessageBox.Show("RunTime Error 40050", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                exception2.ToString();
                MessageBox.Show("RunTime Error 40050", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void cmbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the comment box hides its tooltip but lets the key through.
            this.tooltip.Hide(this.cmbComment);
        }

        private void txtVoucher_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys are discarded only while the form field no equals 1; any other value lets
            // typing through.
            if (this.no == 1)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void txtTSBAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides this box's tooltip and discards every key, so the amount can only be set by
            // code.
            this.tooltip.Hide(this.txtTSBAmt);
            e.Handled = true;
        }

        private void txtGrossPay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled discards the typed character, which makes the box display-only for
            // keyboard input.
            e.Handled = true;
        }

        private void cmbCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is discarded, so the code box cannot be typed into.
            e.Handled = true;
        }

        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is discarded, so the name box cannot be typed into.
            e.Handled = true;
        }

        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is discarded, so the settlement mode cannot be typed into.
            e.Handled = true;
        }

        private void cmbCBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is discarded, so the bank box cannot be typed into.
            e.Handled = true;
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single decimal point. With text
        /// 12.5, another '.' is rejected while '7' or Backspace pass. Letters and minus signs are
        /// always rejected, so a negative amount cannot be typed.
        /// </summary>
        private void txtTAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtTAmt.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void cmbTBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is discarded, so the name box cannot be typed into.
            e.Handled = true;
        }

        /// <summary>
        /// Same one-decimal-point filter as txtTAmt. chkMSMode_CheckedChanged parses this text as
        /// the cash part of a split payment.
        /// </summary>
        private void txtCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCash.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter again, for the credit part that chkMSMode_CheckedChanged subtracts from the
        /// bill amount.
        /// </summary>
        private void txtCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCredit.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtBalAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The balance is display-only; every key is discarded.
            e.Handled = true;
        }

        private void txtNTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The paid-bill amount set by cmbUBillNo_TextChanged cannot be edited by typing.
            e.Handled = true;
        }

        private void txtCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The paid-bill customer code filled by the lookup is display-only.
            e.Handled = true;
        }

        private void txtUCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The paid-bill customer name filled by the lookup is display-only.
            e.Handled = true;
        }

        private void txtNAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pending-bill amount set by cmbBBillNo_TextChanged cannot be edited by typing.
            e.Handled = true;
        }

        private void txtUBNAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The cancelled-bill amount set by cmbUBBillNo_TextChanged cannot be edited by typing.
            e.Handled = true;
        }

        private void txtUBCustId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The cancelled-bill customer code is display-only.
            e.Handled = true;
        }

        private void txtUBCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The cancelled-bill customer name is display-only.
            e.Handled = true;
        }

        private void txtBCId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pending-bill customer code is display-only.
            e.Handled = true;
        }

        private void txtBCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pending-bill customer name is display-only.
            e.Handled = true;
        }

        /// <summary>
        /// Turns split payment on and off. When checked, it shows the cash, credit, cheque and
        /// customer credit boxes. If any of cash, credit or cheque has text, customer credit is set
        /// to the amount in txtSAmt minus those three, with each empty box counting as zero.
        /// </summary>
        private void chkMSMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkMSMode.Checked)
            {
                double Cash;
                double Credit;
                double Cheque;
                // An empty or blank box counts as zero, so a partly filled split can still be
                // totalled.
                if (string.IsNullOrEmpty(this.txtCash.Text.Trim()))
                {
                    Cash = 0.0;
                }
                else
                {
                    Cash = Convert.ToDouble(this.txtCash.Text.Trim());
                }
                if (string.IsNullOrEmpty(this.txtCredit.Text.Trim()))
                {
                    Credit = 0.0;
                }
                else
                {
                    Credit = Convert.ToDouble(this.txtCredit.Text.Trim());
                }
                if (!string.IsNullOrEmpty(this.txtCustCredit.Text.Trim()))
                {
                    Convert.ToDouble(this.txtCustCredit.Text.Trim());
                }
                if (string.IsNullOrEmpty(this.txtCheque.Text.Trim()))
                {
                    Cheque = 0.0;
                }
                else
                {
                    Cheque = Convert.ToDouble(this.txtCheque.Text.Trim());
                }
                if ((((this.txtCash.Text.Trim() == "") || (this.txtCredit.Text.Trim() == "")) || (this.txtCustCredit.Text.Trim() == "")) || (this.txtCheque.Text.Trim() == ""))
                {
                    this.txtCustCredit.Text = this.txtCustCredit.Text.Trim();
                }
                // Example: txtSAmt 1000, cash 400, credit 100 and an empty cheque give 1000 - 400
                // - 100 - 0 = 500 as customer credit. With cash 700 and credit 400 the result is
                // -100, because nothing limits it at zero.
                if (this.txtCash.Text.Trim() != "")
                {
                    this.txtCustCredit.Text = ((((Convert.ToDouble(this.txtSAmt.Text.Trim()) - Cash) - Credit) - Cheque)).ToString();
                }
                if (this.txtCredit.Text.Trim() != "")
                {
                    this.txtCustCredit.Text = ((((Convert.ToDouble(this.txtSAmt.Text.Trim()) - Cash) - Credit) - Cheque)).ToString();
                }
                if (this.txtCheque.Text.Trim() != "")
                {
                    this.txtCustCredit.Text = ((((Convert.ToDouble(this.txtSAmt.Text.Trim()) - Cash) - Credit) - Cheque)).ToString();
                }
                // The labels and boxes for the four split parts become visible only while the box
                // is checked.
                this.label11.Visible = true;
                this.label22.Visible = true;
                this.label23.Visible = true;
                this.label21.Visible = true;
                this.txtCash.Visible = true;
                this.txtCredit.Visible = true;
                this.txtCustCredit.Visible = true;
                this.txtCheque.Visible = true;
            }
            else
            {
                // Unchecking hides the split boxes and empties them. Checking again then starts
                // from four empty boxes, and with cash, credit and cheque all empty no difference
                // is written.
                this.label11.Visible = false;
                this.label22.Visible = false;
                this.label23.Visible = false;
                this.label21.Visible = false;
                this.txtCash.Visible = false;
                this.txtCredit.Visible = false;
                this.txtCustCredit.Visible = false;
                this.txtCheque.Visible = false;
                this.txtCash.Text = "";
                this.txtCredit.Text = "";
                this.txtCustCredit.Text = "";
                this.txtCheque.Text = "";
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the English help document from a fixed absolute path, so the document must be
            // installed at exactly that location.
            Help.ShowHelp(this, @"C:\Program Files\TELRONO AUTO POS\AUTO POS\English Help\Bill Operation English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the Hindi help document from its own fixed absolute path.
            Help.ShowHelp(this, @"C:\Program Files\TELRONO AUTO POS\AUTO POS\Hindi Help\Bill Operation.docx");
        }
    }
}
