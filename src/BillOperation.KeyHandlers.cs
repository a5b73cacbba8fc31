/*
 * Handles keyboard rules, bill-number lists, the running payment split and bill reprinting for the
 * billing form. POS combo boxes accept no typed characters, bill-number combos upper-case what is
 * typed, numeric boxes filter keys, and many boxes mark Delete as handled in KeyDown. The date
 * pickers reload pending or paid bill numbers through the shared con, da and ds fields, which
 * several handlers here overwrite, so no handler can rely on their contents after another one has
 * run. The four payment boxes recompute the customer-credit remainder from txtSAmt on each change.
 * The print button gathers firm, POS and bill rows into a Crystal report and sends it to the
 * default printer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Lets through only control keys such as Backspace, digits and '.'; any other character is
        /// swallowed by setting Handled. The empty branches mean the character is accepted as
        /// typed.
        /// </summary>
        private void txtSAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
            }
            else if (Char.IsDigit(e.KeyChar))
            {
            }
            else if (e.KeyChar == '.')
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces each typed character with its upper-case form before it reaches the box, so 'a'
        /// enters as 'A'. Control characters such as Backspace have no upper form and pass
        /// unchanged.
        /// </summary>
        private void cmbBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Swallows every typed character, Backspace included, so the POS code cannot be typed or
        /// erased by character keys. Delete is not a character key and is marked handled separately
        /// in cmbPOS_KeyDown.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same rule as cmbPOS_KeyPress: no typed character reaches cmbUPOS.
        /// </summary>
        private void cmbUPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hides any tooltip shown on cmbUBillNo as soon as the user types, then upper-cases the
        /// character the same way cmbBillNo_KeyPress does.
        /// </summary>
        private void cmbUBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbUBillNo);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Same rule as cmbPOS_KeyPress, applied to cmbBPOS.
        /// </summary>
        private void cmbBPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hides the cmbBBillNo tooltip on any keystroke, then upper-cases the typed character.
        /// </summary>
        private void cmbBBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbBBillNo);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Same rule as cmbPOS_KeyPress, applied to cmbUBPOS.
        /// </summary>
        private void cmbUBPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hides the cmbUBBillNo tooltip on any keystroke, then upper-cases the typed character.
        /// </summary>
        private void cmbUBBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbUBBillNo);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Reloads cmbBillNo with the pending bill numbers for the chosen date and clears the
        /// payment and customer boxes.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only users at level "T" or "Admin" get the list reloaded. For any other level,
                // cmbBillNo and the payment boxes stay as they were.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    // Convert style 103 reads @Date as day/month/year, so dateTimePicker1.Text
                    // must be in that order for SQL Server to match the intended date. Only bills
                    // with Sett_Type 'Bill' and status 'Pending' for this POS, session and firm
                    // are listed.
                    string query1 = "select distinct Bill_No from APOS_Billprint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateTimePicker1.Text);
                    // A null session is sent as an empty string, so the parameter always carries a
                    // value.
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    // The connection is opened and closed by hand around Fill. The finally block
                    // closes it again, which has no effect on a connection that is already closed.
                    con.Open();
                    da.Fill(ds, "APOS_Billing");
                    con.Close();

                    // With rows, the combo binds to the result table with nothing selected, so the
                    // user must pick a bill. With no rows, DataSource is set to null, so bill
                    // numbers from the previous date do not stay in the list.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables[0];
                        cmbBillNo.DisplayMember = "Bill_No";
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }
                    // Clears the amounts and customer details left from the previously shown bill.
                    // Emptying cmbCCode.Text raises cmbCCode_TextChanged, which looks up the empty
                    // code and, when no customer row matches, blanks txtCName and label42 and sets
                    // label43 to "0".
                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                    txtTSBAmt.Text = "";
                    txtTAmt.Text = "";
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                }
            }
            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception er)
            {
                er.ToString();
            }
            finally
            {
                con.Close();
            }


        }

        /// <summary>
        /// Reloads cmbUBillNo with the paid bill numbers for the chosen date, using cmbUPOS as the
        /// POS, and clears the grid and the fields of the paid-bill tab.
        /// </summary>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (userlevel == "T" || userlevel == "Admin")
                {
                    // Same date rule as dateTimePicker1_ValueChanged: style 103 expects
                    // day/month/year text. Only bills with status 'Paid' are listed here.
                    string query1 = "select distinct Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Sett_Type='Bill' and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateTimePicker2.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Billing");
                    con.Close();

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbUBillNo.DataSource = ds.Tables[0];
                        cmbUBillNo.DisplayMember = "Bill_No";
                        cmbUBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbUBillNo.DataSource = null;
                    }
                    // Clears the bill grid and the paid-bill fields. cmbUBillNo.Text is emptied
                    // after SelectedIndex -1, so no typed text remains in the combo.
                    dataGridView2.DataSource = null;
                    cmbUBillNo.Text = "";
                    txtNTotal.Text = "";
                    txtCCode.Text = "";
                    txtUCName.Text = "";
                    cmbComment.Text = "";
                }
            }
            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception er)
            {
                er.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Allows at most one decimal point: a '.' is dropped once the text already contains one.
        /// Any other character passes only if it is a digit or a control key. Example: with "12.5"
        /// in the box, typing '.' is ignored, while typing '3' gives "12.53".
        /// </summary>
        private void txtCustCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCustCredit.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Same one-decimal-point rule as txtCustCredit_KeyPress, applied to the cheque amount.
        /// </summary>
        private void txtCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCheque.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Marks the Delete key as handled. Together with cmbPOS_KeyPress, this leaves the user no
        /// key for editing the POS code by keyboard.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks Delete as handled for the pending bill-number combo.
        /// </summary>
        private void cmbBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This handler and the KeyDown handlers after it apply the same Delete rule to the amount,
        /// customer and paid-bill boxes. Each one covers only the control whose KeyDown event it is
        /// attached to.
        /// </summary>
        private void txtGrossPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtBalAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTSBAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtCName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbUPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtNTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtUCName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbBPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtNAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtBCId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtBCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbUBPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtUBNAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtUBCustId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtUBCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbBBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtCash_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double Cash;
                if (String.IsNullOrEmpty(txtCash.Text.Trim()))
                    Cash = 0;
                else
                    Cash = Convert.ToDouble(txtCash.Text.Trim());

                double Credit;
                if (String.IsNullOrEmpty(txtCredit.Text.Trim()))
                    Credit = 0;
                else
                    Credit = Convert.ToDouble(txtCredit.Text.Trim());

                double CustCredit;
                if (String.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                    CustCredit = 0;
                else
                    CustCredit = Convert.ToDouble(txtCustCredit.Text.Trim());

                double Cheque;
                if (String.IsNullOrEmpty(txtCheque.Text.Trim()))
                    Cheque = 0;
                else
                    Cheque = Convert.ToDouble(txtCheque.Text.Trim());

                if (txtCash.Text.Trim()=="" || txtCredit.Text.Trim()=="" || txtCustCredit.Text.Trim()=="" || txtCheque.Text.Trim()=="")
                    txtCustCredit.Text = txtCustCredit.Text.Trim();
                // All three checks write the same difference, so txtCustCredit is set whenever at
                // least one of cash, credit or cheque is non-empty. When all three are empty,
                // txtCustCredit keeps whatever it holds.
                if (txtCash.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCredit.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCheque.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
            }
            catch(Exception er)
            {
                er.ToString();
            }
        }

        /// <summary>
        /// Same computation as txtCash_TextChanged, run when the credit amount changes.
        /// </summary>
        private void txtCredit_TextChanged(object sender, EventArgs e)
        {
            try
            {

                double Cash;
                if (String.IsNullOrEmpty(txtCash.Text.Trim()))
                    Cash = 0;
                else
                    Cash = Convert.ToDouble(txtCash.Text.Trim());

                double Credit;
                if (String.IsNullOrEmpty(txtCredit.Text.Trim()))
                    Credit = 0;
                else
                    Credit = Convert.ToDouble(txtCredit.Text.Trim());

                double CustCredit;
                if (String.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                    CustCredit = 0;
                else
                    CustCredit = Convert.ToDouble(txtCustCredit.Text.Trim());

                double Cheque;
                if (String.IsNullOrEmpty(txtCheque.Text.Trim()))
                    Cheque = 0;
                else
                    Cheque = Convert.ToDouble(txtCheque.Text.Trim());

                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                    txtCustCredit.Text = txtCustCredit.Text.Trim();
                if (txtCash.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCredit.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCheque.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
            }
            catch (Exception er)
            {
                er.ToString();
            }
        }

        /// <summary>
        /// Same computation, run when txtCustCredit itself changes. As a result, a value typed into
        /// txtCustCredit is replaced by the difference whenever cash, credit or cheque is
        /// non-empty. Example: with txtSAmt 500 and cash 200, typing 50 is overwritten with 300.
        /// Writing the new text raises this handler again, and that second pass computes the same
        /// value.
        /// </summary>
        private void txtCustCredit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double Cash;
                if (String.IsNullOrEmpty(txtCash.Text.Trim()))
                    Cash = 0;
                else
                    Cash = Convert.ToDouble(txtCash.Text.Trim());

                double Credit;
                if (String.IsNullOrEmpty(txtCredit.Text.Trim()))
                    Credit = 0;
                else
                    Credit = Convert.ToDouble(txtCredit.Text.Trim());

                double CustCredit;
                if (String.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                    CustCredit = 0;
                else
                    CustCredit = Convert.ToDouble(txtCustCredit.Text.Trim());

                double Cheque;
                if (String.IsNullOrEmpty(txtCheque.Text.Trim()))
                    Cheque = 0;
                else
                    Cheque = Convert.ToDouble(txtCheque.Text.Trim());

                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                    txtCustCredit.Text = txtCustCredit.Text.Trim();
                if (txtCash.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCredit.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCheque.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
            }
            catch (Exception er)
            {
                er.ToString();
            }
        }

        /// <summary>
        /// Same computation as txtCash_TextChanged, run when the cheque amount changes.
        /// </summary>
        private void txtCheque_TextChanged(object sender, EventArgs e)
        {
            try
            {

                double Cash;
                if (String.IsNullOrEmpty(txtCash.Text.Trim()))
                    Cash = 0;
                else
                    Cash = Convert.ToDouble(txtCash.Text.Trim());

                double Credit;
                if (String.IsNullOrEmpty(txtCredit.Text.Trim()))
                    Credit = 0;
                else
                    Credit = Convert.ToDouble(txtCredit.Text.Trim());

                double CustCredit;
                if (String.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                    CustCredit = 0;
                else
                    CustCredit = Convert.ToDouble(txtCustCredit.Text.Trim());

                double Cheque;
                if (String.IsNullOrEmpty(txtCheque.Text.Trim()))
                    Cheque = 0;
                else
                    Cheque = Convert.ToDouble(txtCheque.Text.Trim());

                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                    txtCustCredit.Text = txtCustCredit.Text.Trim();
                if (txtCash.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCredit.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
                if (txtCheque.Text.Trim() != "")
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Cash - Credit - Cheque).ToString();
            }
            catch (Exception er)
            {
                er.ToString();
            }
        }

        /// <summary>
        /// Marks Delete as handled for the paid-bill reprint combo.
        /// </summary>
        private void cmbUBBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on every text change of the customer code, so each keystroke issues a lookup. It
        /// empties dataGridView1, then loads the name, identifier and Value for the exact code into
        /// txtCName, label42 and label43.
        /// </summary>
        private void cmbCCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.Rows.Clear();
                string query1 = "select Cust_Name,Cust_Identifier,Value from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                dsCUSTINFO = new DataSet();
                // con is not opened here. Fill opens a closed connection for the call and closes
                // it again, and the finally block closes it as well.
                da.Fill(dsCUSTINFO, "APOS_Customer");

                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    txtCName.Text = dsCUSTINFO.Tables[0].Rows[0]["Cust_Name"].ToString();
                    label42.Text = dsCUSTINFO.Tables[0].Rows[0]["Cust_Identifier"].ToString();
                    // A NULL Value comes back as DBNull, whose ToString is empty, so both NULL and
                    // an empty string show as "0" in label43.
                    if (String.IsNullOrEmpty(dsCUSTINFO.Tables[0].Rows[0]["Value"].ToString()))
                        label43.Text = "0";
                    else
                        label43.Text = dsCUSTINFO.Tables[0].Rows[0]["Value"].ToString();
                }
                else
                {
                    // When no customer matches, the name and identifier are blanked and label43
                    // falls back to "0", the same default used for a NULL Value.
                    txtCName.Text = "";
                    label42.Text = "";
                    label43.Text = "0";
                }
            }
            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception er)
            {
                er.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Any text change in cmbSMode empties the rows of dataGridView1, the same grid that
        /// cmbCCode_TextChanged clears.
        /// </summary>
        private void cmbSMode_TextChanged(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Reprints the bill chosen in cmbUBBillNo for the POS in cmbUBPOS, and does nothing unless
        /// tabPage2 is the selected tab. It reads the report layout name and copy count, then firm
        /// header fields and a footer string into form fields. It then runs the bill query, loads
        /// the .rpt file, binds the data and prints.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tabPage2)
                {
                    // btype names the report layout and copies sets the print count. If the POS
                    // has no row in APOS_SaleInfo, both keep whatever values they held before this
                    // click.
                    string query11 = "select Bill_Type,Copies from APOS_SaleInfo where POS_Code=@POS_Code" + " and Firm=@Firm";
                    da = new SqlDataAdapter(query11, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        btype = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();
                        // A non-numeric or NULL Copies value makes Convert.ToInt32 throw. The
                        // error then appears in the message box and nothing is printed.
                        copies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Copies"].ToString());
                    }
                    typeb = "";
                    // Stores the firm's name, address, tax number and contact fields in form
                    // fields. Of these, the report below receives only the firm name, as the
                    // CMPNAME parameter.
                    string query1 = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email from AUTO_Firm where Company_Name=@Firm";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "PCS_INFO");
                    if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                    {
                        cmpname = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                        addr = ds.Tables["PCS_INFO"].Rows[0]["Address"].ToString();
                        addr1 = ds.Tables["PCS_INFO"].Rows[0]["Address1"].ToString();
                        TIN = ds.Tables["PCS_INFO"].Rows[0]["TIN_No"].ToString();
                        OPHNO = ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                        city = ds.Tables["PCS_INFO"].Rows[0]["City"].ToString();
                        state = ds.Tables["PCS_INFO"].Rows[0]["State"].ToString();
                        country = ds.Tables["PCS_INFO"].Rows[0]["Country"].ToString();
                        pincode = ds.Tables["PCS_INFO"].Rows[0]["PinCode"].ToString();
                        email = ds.Tables["PCS_INFO"].Rows[0]["Email"].ToString();
                    }

                    // The office phone of the first Admin row builds the sno text passed to the
                    // report as SNO. With no Admin row, a fixed string of zeros is used instead of
                    // the phone number.
                    string query2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                    da = new SqlDataAdapter(query2, con);
                    ds = new DataSet();
                    da.Fill(ds, "PCS_INFO");
                    if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                    {
                        sno = "Developed by TELRONO-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                    }
                    else
                    {
                        sno = "Developed by TELRONO-0000000000";
                    }


                    // Joins each bill line to its purchase-master item (same item, location and
                    // firm), its bill header row (same bill, POS, session and firm), the POS sale
                    // settings, the item master entry for that POS and the customer. Because every
                    // join is inner, a line with no matching row in any of these tables is left
                    // out of the printout.
                    string str = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, " +
                              "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.Alias_Name,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.HSN, " +
                              "APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Other_Info,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, " +
                              " APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, " +
                              "APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt," +
                              "APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer," +
                              "APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR," +
                              "APOS_BillPrint.Special_Discount,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount " +
                              "FROM APOS_Billing " +
                              "INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                              "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                              "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm " +
                              "Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                              "Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                              " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new DataTable();
                    ds1 = new DataSet();
                    // The same query is filled twice: dt feeds the main report and the first table
                    // of ds1 feeds the first subreport, so both see identical rows.
                    da.Fill(dt);
                    da.Fill(ds1);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The layout file is chosen by btype from a fixed folder, so each Bill_Type
                    // value needs a matching .rpt file there. The loaded layout must also contain
                    // at least one subreport, because Subreports[0] is used.
                    report.Load(@"C:\ZENTETRA\" + btype + ".rpt");
                    report.Subreports[0].SetDataSource(ds1.Tables[0]);
                    report.SetDataSource(dt);
                    report.SetParameterValue("CMPNAME", firm);
                    report.SetParameterValue("SNO", sno);
                    
                    System.Drawing.Printing.PrintDocument prtdoc =  new System.Drawing.Printing.PrintDocument();
                    // A new PrintDocument's settings name the system default printer, so the
                    // report always goes to that printer rather than to one chosen by the user.
                    report.PrintOptions.PrinterName = prtdoc.PrinterSettings.PrinterName;
                    // Prints the number of copies set in copies, collated. Page numbers 0 and 0
                    // ask Crystal for every page.
                    report.PrintToPrinter(copies, true, 0, 0);
                    // The report is closed and disposed only after printing succeeds; an exception
                    // skips these two calls.
                    report.Close();
                    report.Dispose();
                }
            }
            catch (SqlException ssa)
            {
                // Database errors and any other failure, such as a missing layout file, are shown
                // to the user in an error box. The finally block then closes the shared
                // connection.
                MessageBox.Show(ssa.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Standard form disposal: designer components are released only on an explicit Dispose
        /// call, and then the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
