/*
 * Manages the customer profile form's record actions and tab contents against SQL Server, using
 * the shared con connection and the reused cmd, da, ds and dt fields. Saving the opening balance
 * and deactivating a customer both call the SP_OPNBAL_MASTER procedure, and deactivation also runs
 * direct UPDATE statements keyed by the code in cmbCustCode. Switching tabs runs queries for the
 * newly selected tab only. These fill the discount grid, the group or category credit grid, the
 * visit list or the bill totals for the current customer, POS, session and firm. Key filters limit
 * what can be typed into the text boxes and the discount grid, and GETRESET returns the entry
 * controls to their defaults. Each of the three database methods closes the shared connection in
 * finally, so a failure does not leave it open for the next handler's Open call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Data.Sql;
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Management;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        private void SETOPNBAL()
        {
            try
            {
                cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@OpnType", "Customer");
                cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@OpnBalType", cmbOpnBalType.Text.Trim());
                cmd.Parameters.AddWithValue("@OpnBal", Convert.ToDecimal(txtOpnBal.Text.Trim()));
                cmd.Parameters.AddWithValue("@OpnSession", session);
                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                // Output parameters need an explicit type and size, which AddWithValue cannot
                // supply, so @result is added as VarChar(50) and its direction is set separately.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                // The connection is opened just before execution and closed right after, which is
                // the open-close pattern every database step in this class follows.
                con.Open();

                cmd.ExecuteNonQuery();
                con.Close();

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
                // Close on an already closed SqlConnection does nothing, so calling it again after
                // the normal Close is harmless. It ensures the shared connection is closed after
                // an exception. A connection left open would make the next con.Open throw
                // InvalidOperationException.
                con.Close();
            }

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            // A blank or all-space code stops here before the confirmation dialog and shows a
            // tooltip on the code box. Pressing a key in that box or opening the lookup hides the
            // tooltip again.
            if (string.IsNullOrEmpty(cmbCustCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter Customer Code", cmbCustCode);
                cmbCustCode.Focus();
                return;
            }

            try
            {
                // Only OK proceeds; Cancel or closing the dialog leaves the record untouched.
                if (MessageBox.Show("Do you want to Delete ?", "Delete", System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.OK)
                {

                    // The row stays in APOS_Customer with Cust_Status set to "InActive". Every row
                    // with this Cust_Code is updated, whatever its POS_Code.
                    string sql = "update APOS_Customer set Cust_Status=@Cust_Status where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();


                    //--Delete Opening Balance
                    cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Same procedure call as SETOPNBAL, but with @Action 2 and without the balance
                    // type or amount, so only the customer code, session and firm are passed.
                    cmd.Parameters.AddWithValue("@Action", "2");
                    cmd.Parameters.AddWithValue("@OpnType", "Customer");
                    cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnSession", session);
                    cmd.Parameters.AddWithValue("@OpnFirm", firm);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                    con.Open();

                    cmd.ExecuteNonQuery();
                    con.Close();

                    // gmem is only read here, not set. The APOS_CTActive update runs only when
                    // gmem holds exactly "Y".
                    if (gmem == "Y")
                    {

                        string sql3 = "update APOS_CTActive set GMemStatus=@GMemStatus where GCust_Code=@GCust_Code";
                        cmd = new SqlCommand(sql3, con);
                        cmd.Parameters.AddWithValue("@GMemStatus", "InActive");

                        cmd.Parameters.AddWithValue("@GCust_Code", cmbCustCode.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    
                    // After all steps succeed, the form is cleared and GETCUSTSERIES is called
                    // before focus returns to the code box.
                    GETRESET();
                    GETCUSTSERIES();
                    cmbCustCode.Focus();

                }
            }
            catch (SqlException ex)
            {
                // Database errors and other errors get different captions, so the message box
                // shows which catch handled the failure.
                MessageBox.Show(ex.Message.ToString(), "Error 1186", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 1190", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Marks every key as handled, so no character reaches the combo box and a code cannot be
        /// typed into it. The key press still hides the empty-code tooltip that btnDelete_Click
        /// shows.
        /// </summary>
        private void cmbCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbCustCode);
            e.Handled = true;
        }

        /// <summary>
        /// Opens the FormList lookup. The delegate is bound to the new form's TXTSPDATA and invoked
        /// with helptext, firm and session before the form is shown, so the lookup receives its
        /// parameters first. Setting Owner keeps the lookup above this form. Show is modeless, so
        /// this method returns at once.
        /// </summary>
        private void pbCustHelp_Click(object sender, EventArgs e)
        {
            tooltip.Hide(cmbCustCode);
            tooltip.Hide(txtCName);
            helptext = "CI Customer Profile";
            FormList po = new FormList(this);
            delPASSPBSP PassQuery = new delPASSPBSP(po.TXTSPDATA);
            PassQuery(helptext, firm, session);

            po.Owner = this;
            po.Show();

        }

        /// <summary>
        /// The form closes only when the user confirms with OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel,
                     System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// The toolbar button uses the same confirmation as btnClose_Click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel,
                     System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Returns the entry controls to their starting values: text boxes empty, opening balance
        /// "0.00", due days "0", default-customer flag "N", checkNO checked, marital status back to
        /// its prompt text, and the other check boxes cleared. It also empties dataGridView3 and
        /// datagrid, removes the photo and sets the date pickers to today. It is called from New
        /// and after a delete, and it does not change cmbCustCode itself.
        /// </summary>
        private void GETRESET()
        {
            txtCName.Text = "";
            txtAddress.Text = "";
            cmbLocality.Text = "";
            cmbCity.Text = "";
            cmbState.Text = "";
            txtSCode.Text = "";
            cmbCountry.Text = "";
            txtPincode.Text = "";
            rtbShippingAddress.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtROUTE.Text = "";
            txtEmailId.Text = "";
            txtIdentifier.Text = "";
            txtSpouseName.Text = "";
            cmbCCRating.Text = "";
            cmbCategory.Text = "";
            txtCCredit.Text = "";
            cmbRCard.Text = "";
            cmbMemType.Text = "";
            txtTIN.Text = "";
            txtPANNO.Text = "";
            txtAADHARNO.Text = "";
            txtPoint.Text = "";
            txtValue.Text = "";
            // The opening balance resets to a number rather than empty text, so SETOPNBAL's
            // Convert.ToDecimal can parse it without an error.
            txtOpnBal.Text = "0.00";
            txtDueDays.Text = "0";

            rtxtCustLike.Text = "";
            rtxtCustDislike.Text = "";
            rtxtComment.Text = "";
            cmbSalePerson.Text = "";
            cmbDEFCUST.Text = "N";
            checkNO.Checked = true;
            chkACTIVEDISC.Checked = false;
            chkTAXACTIVE.Checked = false;
            chkSMS.Checked = false;
            chkPMNO.Checked = false;
            cmbMS.Text = "--Select Status--";
            checkBox1.Checked = false;
            Int32 intControl = 0;

            // Unchecks every POS code in checkedListBox1 but keeps the items themselves. The
            // credit tab adds those items without duplicates.
            for (intControl = 0; intControl < checkedListBox1.Items.Count; intControl++)
            {
                checkedListBox1.SetItemCheckState(intControl, System.Windows.Forms.CheckState.Unchecked);
            }
            dataGridView3.Rows.Clear();

            datagrid.Rows.Clear();
            picCUSTIMAGE.Image = null;

            // Each picker is set through Text with the current culture's short date string, which
            // parses back to today's date.
            dateSDOB.Text = System.DateTime.Today.ToShortDateString();
            dateMARRIAGE.Text = System.DateTime.Today.ToShortDateString();
            dateDOB.Text = System.DateTime.Today.ToShortDateString();
            dateTimePicker4.Text = System.DateTime.Today.ToShortDateString();
            dateTimePicker5.Text = System.DateTime.Today.ToShortDateString();

            // Setting DataSource to null empties both customer lists.
            listCUSTOMER.DataSource = null;
            listLOYALITYCUSTOMER.DataSource = null;


        }

        private void txtEmailId_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtEmailId);
        }

        /// <summary>
        /// Digits pass. Control characters such as Backspace also pass, so editing keys keep
        /// working. Any other character is swallowed.
        /// </summary>
        private void txtPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the phone box, with the two checks in the other order.
        /// </summary>
        private void txtMobileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads data only for the tab just selected. Each region compares SelectedTab itself, so
        /// switching to a tab without a region does nothing. Every query is keyed on the current
        /// cmbCustCode text. The visit and bill tabs also filter on cmbPOS, session and firm, so
        /// revisiting a tab after changing the code reloads it for the new customer. Any exception
        /// is shown with its full ToString text, and finally closes the shared connection.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {


            try
            {
                if (tabControl1.SelectedTab == tbDiscount)
                {
                    // ExecuteReader needs an open connection, so it is opened here. HasRows is
                    // read before Close because a reader on a closed connection can no longer
                    // report it.
                    con.Open();
                    //Checking Value for Customer
                    string st = "select Customer_Code from APOS_Customer_Disc where Customer_Code=@Customer_Code and Firm=@Firm";
                    cmd = new SqlCommand(st, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader _sdr = cmd.ExecuteReader();
                    // _hr is true when at least one discount row exists for this customer and
                    // firm.
                    Boolean _hr = _sdr != null && _sdr.HasRows;
                    con.Close();

                    if (_hr == true)
                    {
                        // The header values come from the first row of this distinct set.
                        // Discount_Valid and Valid_To go to the two pickers. Active and TaxActive
                        // tick their check boxes only when the stored text is exactly "Y".
                        string select = "select distinct Discount_Valid,Valid_To,Active,TaxActive from APOS_Customer_Disc where  Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(select, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        ds = new DataSet();
                        // Fill opens a closed connection itself and closes it afterwards, so no
                        // explicit Open is needed here. Where the code does open first, Fill
                        // leaves the connection open and the Close that follows shuts it.
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            dateTimePicker6.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["Discount_Valid"]);
                            dateTimePicker7.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["Valid_To"]);
                            if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("Y"))
                            {
                                chkACTIVEDISC.Checked = true;
                            }
                            else
                            {
                                chkACTIVEDISC.Checked = false;
                            }
                            if (ds.Tables[0].Rows[0]["TaxActive"].ToString().Equals("Y"))
                            {
                                chkTAXACTIVE.Checked = true;
                            }
                            else
                            {
                                chkTAXACTIVE.Checked = false;
                            }
                        }

                        // Runs one query per grid row. Cell 2 holds the group code used as the
                        // key, and the result fills cell 0 with the discount and cell 1 with the
                        // tax code. A group with no row for this customer gets an empty discount
                        // and the tax code "NT". For example, a grid of 12 groups makes 12 round
                        // trips.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            string select2 = "select Discount,TaxCode from APOS_Customer_Disc where Group_Code=@Group_Code and Customer_Code=@Customer_Code";
                            da = new SqlDataAdapter(select2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            ds = new DataSet();

                            con.Open();
                            da.Fill(ds, "APOS_Customer_Disc");
                            con.Close();

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow dr2 = ds.Tables["APOS_Customer_Disc"].Rows[0];
                                // After the loop, discount holds the value from the last row that
                                // matched.
                                discount = dr2["Discount"].ToString();
                                dataGridView2.Rows[i].Cells[0].Value = discount;
                                dataGridView2.Rows[i].Cells[1].Value = dr2["TaxCode"].ToString();
                            }
                            else
                            {
                                dataGridView2.Rows[i].Cells[0].Value = "";
                                dataGridView2.Rows[i].Cells[1].Value = "NT";
                            }

                        }

                    }
                    else
                    {
                        // When the customer has no discount rows, only column 0 is blanked, so tax
                        // codes already in column 1 stay as they were. Both check boxes are
                        // cleared.
                        for (int k = 0; k < dataGridView2.Rows.Count; k++)
                        {
                            dataGridView2.Rows[k].Cells[0].Value = "";

                        }
                        chkTAXACTIVE.Checked = false;
                        chkACTIVEDISC.Checked = false;
                    }

                }
                #region GROUP CATEGORY CREDIT TAB
                // Fills the POS list and the credit grid. POS codes come from each distinct
                // POS_Code in APOS_SaleInfo and are added only when not already present.
                // Revisiting the tab therefore never duplicates items and keeps their check
                // states.
                if (tabControl1.SelectedTab == tbGrpCatCredit)
                {
                    string poscode = "select distinct POS_Code from APOS_SaleInfo";
                    da = new SqlDataAdapter(poscode, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (!checkedListBox1.Items.Contains(dt.Rows[i]["POS_Code"].ToString()))
                                checkedListBox1.Items.Add(dt.Rows[i]["POS_Code"].ToString());
                        }
                    }
                    // When Group is already selected, the grid is bound to the group codes before
                    // the customer's stored credit type is known. The branches below may bind it
                    // again.
                    if (rbtnGrp.Checked)
                    {
                        string group = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(group, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Turning AutoGenerateColumns off keeps the designer columns. Column 0 is
                        // bound to the query column by DataPropertyName, and column 1 stays
                        // unbound so the credit limits can be written into it below.
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;

                        dataGridView5.ClearSelection();
                    }

                    //Checking Value for Customer
                    con.Open();
                    // _hr records whether the customer has any credit rows at all. At the end it
                    // decides between loading stored limits and showing the plain group grid.
                    bool _hr = false;
                    string st4 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(st4, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    SqlDataReader _sdr = cmd.ExecuteReader();
                    _hr = _sdr != null && _sdr.HasRows;
                    con.Close();
                    if (_hr == true)
                    {

                        // The first row's Type picks the radio button: "Category" selects
                        // Category, and "Group" or any other value selects Group.
                        string select1 = "select Type from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(select1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        ds = new DataSet();

                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            credittype = dr["Type"].ToString();
                            if (credittype == "Group")
                            {
                                rbtnGrp.Checked = true;
                            }
                            else if (credittype == "Category")
                            {
                                rbtnCat.Checked = true;
                            }
                            else
                            {
                                rbtnGrp.Checked = true;
                            }
                            // In group mode the grid is rebound to group codes. Each row's
                            // Credit_Limit is then looked up where Description equals the code in
                            // cell 0 and Type is 'Group'. A matching row writes its limit into
                            // cell 1, and cell 1 is blanked otherwise. For example, with groups A
                            // and B and one stored limit of 5000 for A, row A shows 5000 and row B
                            // stays empty.
                            if (rbtnGrp.Checked)
                            {
                                string group1 = "select distinct GroupCode from APOS_Group_Master";
                                da = new SqlDataAdapter(group1, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Group";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();

                                //Checking Value for Customer
                                con.Open();

                                // Repeats the existence check made above, which gives the same
                                // answer for the same customer code.
                                string _st3 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                                cmd = new SqlCommand(_st3, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                SqlDataReader _hd = cmd.ExecuteReader();
                                Boolean _hr1 = _hd != null && _hd.HasRows;
                                con.Close();

                                if (_hr1 == true)
                                {
                                    for (int j = 0; j < dataGridView5.Rows.Count; j++)
                                    {

                                        string select2 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group'";
                                        da = new SqlDataAdapter(select2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        ds = new DataSet();

                                        con.Open();
                                        da.Fill(ds, "APOS_Customer_Credit");
                                        con.Close();

                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                            credit = dr1["Credit_Limit"].ToString();
                                            dataGridView5.Rows[j].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[j].Cells[1].Value = "";
                                        }

                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < dataGridView5.Rows.Count; j++)
                                    {
                                        dataGridView5.Rows[j].Cells[1].Value = "";
                                    }
                                }


                            }
                            // Category mode works like group mode, but it binds the descriptions
                            // from APOS_Item_Category_Master and matches limits with Type
                            // 'Category'. Column 0 is renamed "Code" in both modes.
                            if (rbtnCat.Checked)
                            {
                                string group2 = "select distinct Item_Description from APOS_Item_Category_Master";
                                da = new SqlDataAdapter(group2, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Category";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();


                                //Checking Value for Customer
                                con.Open();
                                string _st2 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                                cmd = new SqlCommand(_st2, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                SqlDataReader _hc = cmd.ExecuteReader();
                                Boolean _hr2 = _hc != null && _hc.HasRows;
                                con.Close();

                                if (_hr2 == true)
                                {
                                    for (int j = 0; j < dataGridView5.Rows.Count; j++)
                                    {
                                        string select2 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category'";
                                        da = new SqlDataAdapter(select2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        ds = new DataSet();

                                        con.Open();
                                        da.Fill(ds, "APOS_Customer_Credit");
                                        con.Close();

                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                            credit = dr1["Credit_Limit"].ToString();
                                            dataGridView5.Rows[j].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[j].Cells[1].Value = "";
                                        }


                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < dataGridView5.Rows.Count; j++)
                                    {
                                        dataGridView5.Rows[j].Cells[1].Value = "";
                                    }
                                }


                            }
                        }
                    }
                    // A customer without credit rows sees the group grid with Group selected and
                    // no stored limits filled in.
                    if (_hr == false)
                    {
                        rbtnGrp.Checked = true;
                        string group = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(group, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }
                }
                #endregion
                #region VISIT DETAIL
                // Lists the customer's bills from APOS_BillPrint for the selected POS, session and
                // firm. The grid is unbound first, so when no bill matches it stays empty instead
                // of showing the previous customer's bills.
                if (tabControl1.SelectedTab == tbVisitDetail)
                {
                    dataGridView4.DataSource = null;
                    string strck;
                    strck = "select Bill_No,Date,Amount,Remark,Bill_Status from APOS_BillPrint where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm ";
                    da = new SqlDataAdapter(strck, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // Only the five designer columns are shown. Each one is tied to its query
                        // column by DataPropertyName, so the on-screen order, with Date first, can
                        // differ from the SELECT order.
                        dataGridView4.AutoGenerateColumns = false;
                        dataGridView4.Columns[0].Name = "Date";
                        dataGridView4.Columns[0].DataPropertyName = "Date";

                        dataGridView4.Columns[1].Name = "Bill_No";
                        dataGridView4.Columns[1].DataPropertyName = "Bill_No";

                        dataGridView4.Columns[2].Name = "Amount";
                        dataGridView4.Columns[2].DataPropertyName = "Amount";

                        dataGridView4.Columns[3].Name = "Remark";
                        dataGridView4.Columns[3].DataPropertyName = "Remark";

                        dataGridView4.Columns[4].Name = "Bill_Status";
                        dataGridView4.Columns[4].DataPropertyName = "Bill_Status";
                        dataGridView4.DataSource = dt;
                        dataGridView4.ClearSelection();
                    }
                }
                #endregion
                #region BILL HISTORY
                // Totals the customer's payments across their bills. The four totals start at
                // "0.00", so a customer without a match shows zeros.
                if (tabControl1.SelectedTab == tbBillHistory)
                {
                    label6.Text = "0.00";
                    label44.Text = "0.00";
                    label45.Text = "0.00";
                    label48.Text = "0.00";

                    con.Open();
                    //Checking Value for Customer
                    bool _hr = false;
                    // The customer must exist under the selected POS. If it does not, the bill
                    // list is unbound and the totals stay at their starting values.
                    string _st = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                    cmd = new SqlCommand(_st, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    SqlDataReader _sdr;
                    _sdr = cmd.ExecuteReader();
                    _hr = _sdr != null && _sdr.HasRows;
                    con.Close();

                    if (_hr == true)
                    {
                        String billno, cash, credit, creditcard, chk, cheque, upitotal, upiamt, grandtotal, cbal;
                        Double bal = 0, paybleblbalance = 0;
                        //Checking Value for Customer
                        con.Open();
                        bool _hc = false;
                        string _st1 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                        cmd = new SqlCommand(_st1, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        SqlDataReader _sda = cmd.ExecuteReader();
                        _hc = _sda != null && _sda.HasRows;
                        con.Close();

                        if (_hr == false)
                        {
                            label6.Text = "";
                            label44.Text = "";
                        }
                        if (_hr == true)
                        {
                            // label40 shows Cust_Credit from the first matching customer row. The
                            // row is indexed directly because the existence check above has
                            // already confirmed it.
                            string _sel4 = "select Cust_Credit from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                            da = new SqlDataAdapter(_sel4, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Customer");
                            con.Close();
                            DataRow dr4 = ds.Tables["APOS_Customer"].Rows[0];
                            label40.Text = dr4["Cust_Credit"].ToString();

                            // Bill numbers come from APOS_CustBill, and each one is then looked up
                            // in APOS_BillPrint with the same POS, session and firm.
                            string selectbill = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(selectbill, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            foreach (DataRow s in dt.AsEnumerable())
                            {
                                // For each bill, the first APOS_BillPrint row supplies five
                                // amounts. Empty text becomes "0", and a NULL column also gives
                                // empty text through ToString. Here billno carries the Credit_Card
                                // amount and grandtotal carries Cust_Credit.
                                string sel2 = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(sel2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Bill_No", s["Bill_No"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();

                                con.Open();
                                da.Fill(ds, "APOS_BillPrint");
                                con.Close();

                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    DataRow dr2 = ds.Tables["APOS_BillPrint"].Rows[0];
                                    cash = dr2["Cash"].ToString();
                                    creditcard = dr2["Credit_Card"].ToString();
                                    credit = dr2["Cust_Credit"].ToString();
                                    chk = dr2["Cheque"].ToString();
                                    upitotal = dr2["Transfer_Amt"].ToString();
                                    if (cash == "")
                                    {
                                        cbal = "0";
                                    }
                                    else
                                    {
                                        cbal = cash;
                                    }
                                    if (creditcard == "")
                                    {
                                        billno = "0";
                                    }
                                    else
                                    {
                                        billno = creditcard;
                                    }

                                    if (credit == "")
                                    {
                                        grandtotal = "0";
                                    }
                                    else
                                    {
                                        grandtotal = credit;
                                    }
                                    if (chk == "")
                                    {
                                        cheque = "0";
                                    }
                                    else
                                    {
                                        cheque = chk;
                                    }
                                    if (upitotal == "")
                                    {
                                        upiamt = "0";
                                    }
                                    else
                                    {
                                        upiamt = upitotal;
                                    }
                                    bal = bal + Convert.ToDouble(cbal) + Convert.ToDouble(billno) + Convert.ToDouble(cheque) + Convert.ToDouble(upiamt);
                                    paybleblbalance = paybleblbalance + Convert.ToDouble(grandtotal);
                                }

                                // Reads the newest Date recorded for the same bill key and stores
                                // it in sel5.
                                string sel5 = "select top(1) Date from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Date desc";
                                da = new SqlDataAdapter(sel5, con);
                                da.SelectCommand.Parameters.AddWithValue("@Bill_No", s["Bill_No"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_BillPrint");
                                con.Close();
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                    sel5 = ds.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();

                            }
                            // Totals are shown with two decimals, so 175 appears as "175.00".
                            // label45 and label48 are set to "0.00" on this path.
                            label6.Text = bal.ToString("0.00");
                            label44.Text = paybleblbalance.ToString("0.00");
                            label45.Text = "0.00";
                            label48.Text = "0.00";
                        }
                        else
                        {
                            listBill.Text = "";
                            label6.Text = " ";
                            label44.Text = " ";
                            label45.Text = " ";
                            label48.Text = " ";
                        }
                        //Display List  
                        string str;
                        // Binds the bill numbers to listBill. ValueMember and DisplayMember both
                        // use Bill_No, so the list both shows and returns the number. When there
                        // are no rows, the list is unbound instead.
                        str = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_CustBill");
                        if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                        {
                            listBill.DataSource = ds.Tables["APOS_CustBill"];
                            listBill.ValueMember = "Bill_No";
                            listBill.DisplayMember = "Bill_No";
                        }
                        else
                        {
                            listBill.DataSource = null;
                        }
                    }
                    else
                    {
                        listBill.DataSource = null;
                    }
                }

                #endregion

            }
            catch (SqlException ex)
            {
                // ex.ToString includes the exception type and stack trace, not just the message.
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

        /// <summary>
        /// The grid reuses one editing TextBox across cells. The handler is always removed first so
        /// it is never attached more than once, and it is attached again only for column 0.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dataGridView2.CurrentCell.ColumnIndex == 0) //Desired Column
            {

                // tb is a field, so Column1_KeyPress can read the text typed so far in this same
                // editing control.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }

        /// <summary>
        /// Column 0 takes digits, '.', and at most one '+', for example "5+2". A second '+' is
        /// rejected by checking the text typed so far.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {

            // tb still refers to the editing control captured when editing began in column 0.
            if (e.KeyChar == '+')
            {
                if (tb.Text.Contains("+"))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace are accepted.
        /// </summary>
        private void txtSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same digit-only rule as the other numeric boxes.
        /// </summary>
        private void txtPincode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys and one decimal point. With "12.5" in the box a further '.'
        /// is rejected, while "12" still accepts one.
        /// </summary>
        private void txtOpnBal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOpnBal.Text.Contains("."))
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
        /// An empty or all-space box becomes "0" when focus leaves it, so SETOPNBAL always has
        /// numeric text to convert.
        /// </summary>
        private void txtOpnBal_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOpnBal.Text.Trim()))
            {
                txtOpnBal.Text = "0";
            }
        }

        /// <summary>
        /// Due days are whole numbers, so only digits and control keys are accepted.
        /// </summary>
        private void txtDueDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty or all-space box becomes "0" when focus leaves it, which matches the default
        /// GETRESET sets.
        /// </summary>
        private void txtDueDays_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDueDays.Text.Trim()))
            {
                txtDueDays.Text = "0";
            }
        }
    }
}
