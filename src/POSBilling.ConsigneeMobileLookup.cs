/*
 * Fills in the consignee customer on the billing form by searching by mobile number and/or
 * customer code, and holds a set of small handlers for the same form. The Leave handler works only
 * when scmc is "Both" and calls the CUSTMOBILECARDSEARCH stored procedure. The TextChanged handler
 * works only when scmc is "Mobile" and queries APOS_Customer directly. The two handlers share the
 * con connection, the consset code, the consstatetype value and the consignee controls. Each one
 * clears consset after a lookup, which decides the branch the next lookup takes. The file also
 * handles the payment QR window, the operational log, the Ctrl+F1 to Ctrl+F4 shortcuts and
 * disposal.
 */
using POS;
using POS.CLASS;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace POS
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using POS.CLASS;

    public partial class POSBilling : Form
    {
        /// <summary>
        /// Runs when focus leaves the consignee mobile box, and only when scmc is "Both". It picks
        /// the stored-procedure action from what is filled in. Mobile text and consset both set
        /// gives CUSTMBCODE, consset alone gives CUSTCODE, mobile alone gives CUSTMOBILE, and
        /// neither clears the consignee fields. For example, a typed "9876543210" with consset
        /// empty takes the CUSTMOBILE branch. All three searches build the same parameter set and
        /// read the results back the same way.
        /// </summary>
        private void txtConsMobNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.scmc == "Both")
                {
                    // rbtnConsN is set first, and a successful lookup later switches to rbtnConsM.
                    // So rbtnConsN stays checked whenever no customer is found or loaded.
                    this.rbtnConsN.Checked = true;
                    // Matches only when both the trimmed mobile text and consset are non-empty. A
                    // mobile box holding only spaces counts as empty here.
                    if (!(string.IsNullOrEmpty(this.txtConsMobNo.Text.Trim()) || string.IsNullOrEmpty(consset)))
                    {
                        // A new command is created on each call and replaces the field. Parameters
                        // from an earlier lookup therefore never carry over into this one.
                        this.cmdCBOTH = new SqlCommand("CUSTMOBILECARDSEARCH", this.con);
                        this.cmdCBOTH.CommandType = CommandType.StoredProcedure;

                        this.cmdCBOTH.Parameters.AddWithValue("@Action", "CUSTMBCODE");
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_Code", this.consset);
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_CardMobileNo", this.txtConsMobNo.Text.Trim());
                        // "InActive" is sent as the status value on every action. The same value
                        // is used as an exclusion in the direct queries further down.
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_Status", "InActive");
                        // The Size given to each output parameter sets how many characters of that
                        // value can come back from the procedure.
                        this.cmdCBOTH.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
                        this.cmdCBOTH.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Source", SqlDbType.VarChar, 40);
                        this.cmdCBOTH.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
                        this.cmdCBOTH.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
                        this.cmdCBOTH.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
                        this.cmdCBOTH.Parameters.Add("@GAD", SqlDbType.VarChar, 10);
                        this.cmdCBOTH.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
                        this.cmdCBOTH.Parameters.Add("@GCust_SalePerson", SqlDbType.VarChar, 60);
                        // @TEXTRETURN is the status channel. An empty value is treated as a found
                        // customer, and any text is treated as a message to handle.
                        this.cmdCBOTH.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                        this.cmdCBOTH.Parameters["@GTitle"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Name"].Direction= ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Source"].Direction=ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_TINNO"].Direction=ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GValue"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GPoint"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GAD"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_SalePerson"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                        // The connection is opened only around the execute and closed right after.
                        // The finally block closes it again if ExecuteNonQuery throws.
                        con.Open();
                        cmdCBOTH.ExecuteNonQuery();
                        con.Close();

                        // A NULL output value is DBNull, whose ToString is an empty string, so a
                        // NULL @TEXTRETURN also counts as success.
                        if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString()))
                        {
                            this.txtConsCustCode.Text = this.cmdCBOTH.Parameters["@GCust_Code"].Value.ToString();
                            // Writing the mobile box raises its TextChanged event. That handler
                            // does nothing here because it acts only when scmc is "Mobile".
                            this.txtConsMobNo.Text = this.cmdCBOTH.Parameters["@GCust_MobileNo"].Value.ToString();
                            this.cmbConsTitle.Text = this.cmdCBOTH.Parameters["@GTitle"].Value.ToString();
                            this.txtConsCustName.Text = this.cmdCBOTH.Parameters["@GCust_Name"].Value.ToString();
                            this.txtConsEmailId.Text = this.cmdCBOTH.Parameters["@GCust_EmailId"].Value.ToString();
                            this.txtConsGstIn.Text = this.cmdCBOTH.Parameters["@GCust_TINNO"].Value.ToString();
                            // An empty or NULL state type from the procedure falls back to
                            // "INTRA", so consstatetype is never left blank after a load.
                            if (string.IsNullOrEmpty(this.cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString()))
                            {
                                this.consstatetype = "INTRA";
                            }
                            else
                            {
                                this.consstatetype = this.cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString();
                            }
                            // consset is cleared once the customer is loaded. A later Leave with
                            // the mobile box filled then runs the CUSTMOBILE search instead of
                            // CUSTMBCODE.
                            this.consset = "";
                            this.rbtnConsM.Checked = true;
                        }
                        else if (this.scatbill == "N")
                        {
                            MessageBox.Show(this.cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString());
                            this.consset = "";
                            this.txtConsCustName.Text = "";
                            this.cmbConsTitle.Text = "";
                            this.txtConsEmailId.Text = "";
                            this.txtConsGstIn.Text = "";
                            this.txtConsMobNo.Text = "";
                            this.consstatetype = "INTRA";
                            this.GETCONSCUSTSERIES();
                        }
                        else
                        {
                            // For any other scatbill value the message is not shown, and the
                            // fields keep what was typed. Only GETCONSCUSTSERIES is called.
                            this.GETCONSCUSTSERIES();
                            
                        }
                    }
                    else if (string.IsNullOrEmpty(this.txtConsMobNo.Text.Trim()) && (!string.IsNullOrEmpty(this.consset)))
                    {
                        // Code-only search. The mobile box is empty in this branch, so
                        // @Cust_CardMobileNo is sent as an empty string with the CUSTCODE action.
                        this.cmdCBOTH = new SqlCommand("CUSTMOBILECARDSEARCH", this.con);
                        this.cmdCBOTH.CommandType = CommandType.StoredProcedure;

                        this.cmdCBOTH.Parameters.AddWithValue("@Action", "CUSTCODE");
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_Code", this.consset);
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_CardMobileNo", this.txtConsMobNo.Text.Trim());
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_Status", "InActive");
                        this.cmdCBOTH.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
                        this.cmdCBOTH.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Source", SqlDbType.VarChar, 40);
                        this.cmdCBOTH.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
                        this.cmdCBOTH.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
                        this.cmdCBOTH.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
                        this.cmdCBOTH.Parameters.Add("@GAD", SqlDbType.VarChar, 10);
                        this.cmdCBOTH.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
                        this.cmdCBOTH.Parameters.Add("@GCust_SalePerson", SqlDbType.VarChar, 60);
                        this.cmdCBOTH.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                        this.cmdCBOTH.Parameters["@GTitle"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Source"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GValue"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GPoint"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GAD"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_SalePerson"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                        con.Open();
                        cmdCBOTH.ExecuteNonQuery();
                        con.Close();

                        if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString()))
                        {
                            this.txtConsCustCode.Text = this.cmdCBOTH.Parameters["@GCust_Code"].Value.ToString();
                            this.txtConsMobNo.Text = this.cmdCBOTH.Parameters["@GCust_MobileNo"].Value.ToString();
                            this.cmbConsTitle.Text = this.cmdCBOTH.Parameters["@GTitle"].Value.ToString();
                            this.txtConsCustName.Text = this.cmdCBOTH.Parameters["@GCust_Name"].Value.ToString();
                            this.txtConsEmailId.Text = this.cmdCBOTH.Parameters["@GCust_EmailId"].Value.ToString();
                            this.txtConsGstIn.Text = this.cmdCBOTH.Parameters["@GCust_TINNO"].Value.ToString();
                            if (string.IsNullOrEmpty(this.cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString()))
                            {
                                this.consstatetype = "INTRA";
                            }
                            else
                            {
                                this.consstatetype = this.cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString();
                            }
                            this.consset = "";
                            this.rbtnConsM.Checked = true;
                        }
                        else if (this.scatbill == "N")
                        {
                            MessageBox.Show(this.cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString());
                            this.consset = "";
                            this.txtConsCustName.Text = "";
                            this.cmbConsTitle.Text = "";
                            this.txtConsEmailId.Text = "";
                            this.txtConsGstIn.Text = "";
                            this.txtConsMobNo.Text = "";
                            this.consstatetype = "INTRA";
                            this.GETCONSCUSTSERIES();
                        }
                        else
                        {
                           

                            this.GETCONSCUSTSERIES();
                        }
                    }
                    else if (!string.IsNullOrEmpty(this.txtConsMobNo.Text.Trim()))
                    {
                        // Mobile-only search. consset is null or empty in this branch, and the
                        // procedure is asked to look the customer up with the CUSTMOBILE action.
                        this.cmdCBOTH = new SqlCommand("CUSTMOBILECARDSEARCH", this.con);
                        this.cmdCBOTH.CommandType = CommandType.StoredProcedure;

                        this.cmdCBOTH.Parameters.AddWithValue("@Action", "CUSTMOBILE");
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_Code", this.consset);
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_CardMobileNo", this.txtConsMobNo.Text.Trim());
                        this.cmdCBOTH.Parameters.AddWithValue("@Cust_Status", "InActive");
                        this.cmdCBOTH.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
                        this.cmdCBOTH.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Source", SqlDbType.VarChar, 40);
                        this.cmdCBOTH.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
                        this.cmdCBOTH.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
                        this.cmdCBOTH.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
                        this.cmdCBOTH.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
                        this.cmdCBOTH.Parameters.Add("@GAD", SqlDbType.VarChar, 10);
                        this.cmdCBOTH.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
                        this.cmdCBOTH.Parameters.Add("@GCust_SalePerson", SqlDbType.VarChar, 60);
                        this.cmdCBOTH.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                        this.cmdCBOTH.Parameters["@GTitle"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Source"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GValue"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GPoint"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GAD"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@GCust_SalePerson"].Direction = ParameterDirection.Output;
                        this.cmdCBOTH.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                        con.Open();
                        cmdCBOTH.ExecuteNonQuery();
                        con.Close();

                        if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString()))
                        {
                            this.txtConsCustCode.Text = this.cmdCBOTH.Parameters["@GCust_Code"].Value.ToString();
                            this.txtConsMobNo.Text = this.cmdCBOTH.Parameters["@GCust_MobileNo"].Value.ToString();
                            this.cmbConsTitle.Text = this.cmdCBOTH.Parameters["@GTitle"].Value.ToString();
                            this.txtConsCustName.Text = this.cmdCBOTH.Parameters["@GCust_Name"].Value.ToString();
                            this.txtConsEmailId.Text = this.cmdCBOTH.Parameters["@GCust_EmailId"].Value.ToString();
                            this.txtConsGstIn.Text = this.cmdCBOTH.Parameters["@GCust_TINNO"].Value.ToString();
                            if (string.IsNullOrEmpty(this.cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString()))
                            {
                                this.consstatetype = "INTRA";
                            }
                            else
                            {
                                this.consstatetype = this.cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString();
                            }
                            this.consset = "";
                            this.rbtnConsM.Checked = true;
                        }
                        else if (this.scatbill == "N")
                        {
                            MessageBox.Show(this.cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString());
                            this.consset = "";
                            this.txtConsCustName.Text = "";
                            this.cmbConsTitle.Text = "";
                            this.txtConsEmailId.Text = "";
                            this.txtConsGstIn.Text = "";
                            this.txtConsMobNo.Text = "";
                            this.consstatetype = "INTRA";
                            this.GETCONSCUSTSERIES();
                        }
                        else
                        {
                            this.GETCONSCUSTSERIES();
                          
                        }
                    }
                    else
                    {
                        
                        // Neither a mobile number nor a code is present. The consignee fields are
                        // reset to blanks with an "INTRA" state type before GETCONSCUSTSERIES
                        // runs, and no database call is made.
                        this.consset = "";
                        this.cmbConsTitle.Text = "";
                        this.txtConsCustName.Text = "";
                        this.txtConsEmailId.Text = "";
                        this.txtConsGstIn.Text = "";
                        this.txtConsMobNo.Text = "";
                        this.consstatetype = "INTRA";
                        GETCONSCUSTSERIES();
                    }
                }
            }
            catch (SqlException exception)
            {
                // SQL errors and other errors show the same way, with the caption "ERROR - BOTH"
                // telling them apart from the TextChanged handler's errors.
                MessageBox.Show(exception.Message.ToString(), "ERROR - BOTH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message.ToString(), "ERROR - BOTH", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closing an already closed SqlConnection has no effect, so this is harmless after
                // the normal close above.
                this.con.Close();
            }
        }
        /// <summary>
        /// Runs on every change to the mobile box, and only when scmc is "Mobile", so each
        /// keystroke can trigger a customer query. It looks in APOS_Customer for a row that is not
        /// "InActive". On a match it fills the consignee fields. On no match it reloads the title
        /// list and default title and resets the other consignee fields.
        /// </summary>
        private void txtConsMobNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.scmc == "Mobile")
                {
                    // rbtnConsN is checked on each change, and the match branch switches to
                    // rbtnConsM. This radio state is also part of the test on the next line.
                    this.rbtnConsN.Checked = true;
                    // With an empty box and no consset there is nothing to search, so only
                    // GETCONSCUSTSERIES is called.
                    if (string.IsNullOrEmpty(this.txtConsMobNo.Text.Trim()) && (this.rbtnConsN.Checked && string.IsNullOrEmpty(consset)))       
                    {
                        this.GETCONSCUSTSERIES();
                        
                    }
                    else
                    {
                       
                        // Without consset the row is matched by mobile number alone. With consset
                        // both the code and the mobile must match, so a number belonging to
                        // another customer finds nothing.
                        if (string.IsNullOrEmpty(this.consset))
                        {
                            string query = "select Cust_Code,Title,Cust_Name,Cust_EmailId,Cust_TINNO,Cust_StateType from APOS_Customer where Cust_MobileNo=@Cust_MobileNo and Cust_Status<>@Cust_Status";
                            this.da = new SqlDataAdapter(query, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", this.txtConsMobNo.Text.Trim());
                            this.da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            this.dsCUSTMOB = new DataSet();
                            // Fill opens the closed connection itself and closes it again, so no
                            // explicit Open is needed around these queries.
                            this.da.Fill(this.dsCUSTMOB, "APOS_Customer");
                        }
                        else
                        {
                           
                            string str2 = "select Cust_Code,Title,Cust_Name,Cust_EmailId,Cust_TINNO,Cust_StateType from APOS_Customer where Cust_Code=@Cust_Code and Cust_MobileNo=@Cust_MobileNo and Cust_Status<>@Cust_Status";
                            this.da = new SqlDataAdapter(str2, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", this.consset);
                            this.da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", this.txtConsMobNo.Text.Trim());
                            this.da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            this.dsCUSTMOB = new DataSet();
                            this.da.Fill(this.dsCUSTMOB, "APOS_Customer");
                        }
                        // If several rows match, only the first one is used to fill the form.
                        if (this.dsCUSTMOB.Tables["APOS_Customer"].Rows.Count > 0)
                        {                           
                            this.cmbConsTitle.Text = this.dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                            this.txtConsCustCode.Text = this.dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_Code"].ToString();
                            this.txtConsCustName.Text = this.dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                            this.txtConsEmailId.Text = this.dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                            this.txtConsGstIn.Text = this.dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                            // A DBNull column gives an empty string through ToString, so a missing
                            // state type becomes "INTRA" as in the stored-procedure path.
                            if (string.IsNullOrEmpty(this.dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString()))
                            {
                                this.consstatetype = "INTRA";
                            }
                            else
                            {
                                this.consstatetype = this.dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString();
                            }
                            this.rbtnConsM.Checked = true;
                        }
                        else
                        {
                            // No matching customer: the title combo is rebound to every APOS_Title
                            // row so a new consignee can be entered.
                            string str3 = "select Title from APOS_Title";
                            this.da = new SqlDataAdapter(str3, this.con);
                            this.dsTITLE = new DataSet();
                            this.da.Fill(this.dsTITLE, "APOS_Title");
                            if (this.dsTITLE.Tables["APOS_Title"].Rows.Count > 0)
                            {
                                this.cmbConsTitle.DataSource = this.dsTITLE.Tables["APOS_Title"];
                                this.cmbConsTitle.ValueMember = "Title";
                                // The selection is cleared after binding so that no title from the
                                // list appears chosen before the default title is applied below.
                                this.cmbConsTitle.SelectedIndex = -1;
                            }
                            string str4 = "select Default_Title from APOS_DefaultTitle";
                            this.da = new SqlDataAdapter(str4, this.con);
                            this.dsDEFTITLE = new DataSet();
                            this.da.Fill(this.dsDEFTITLE, "APOS_DefaultTitle");
                            if (this.dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                            {
                                // Only the first APOS_DefaultTitle row is used. If that table is
                                // empty the title stays unselected.
                                this.cmbConsTitle.Text = this.dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                            }
                            // The mobile box is left as typed so the user can keep typing. The
                            // name, email, GSTIN and consset are cleared, and the state type goes
                            // back to "INTRA".
                            GETCONSCUSTSERIES();
                            this.consset = "";
                            this.txtConsCustName.Text = "";
                            this.txtConsEmailId.Text = "";
                            this.txtConsGstIn.Text = "";
                            this.consstatetype = "INTRA";
                            this.rbtnConsN.Checked = true;
                        }
                    }
                }
            }
            catch (SqlException exception)
            {
                // Errors are shown under the caption "ERROR", separate from the "ERROR - BOTH"
                // caption of the Leave handler.
                MessageBox.Show(exception.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        private void txtConsCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the name box hides any tooltip attached to it through the shared tooltip
            // object. The GSTIN and email handlers below do the same for their boxes.
            tooltip.Hide(txtConsCustName);
        }

        private void txtConsGstIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtConsGstIn);
        }

        private void txtConsEmailId_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtConsEmailId);
        }

        private void dgvCUSTBILLDETAIL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the row selection after each data binding, so the grid shows with no row
            // selected.
            this.dgvCUSTBILLDETAIL.ClearSelection();
        }

        private void dgvCUSTMEMBERSHIP_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Same as above for the membership grid.
            this.dgvCUSTMEMBERSHIP.ClearSelection();
        }

        private void txtGAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character key, Backspace included, is swallowed, so the grand amount can't be
            // edited by typing.
            e.Handled = true;
        }

        private void txtGAMT_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress, so it is stopped here. Together with the KeyPress handler
            // this keeps txtGAMT from being changed from the keyboard.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void rtbShippingAddress_Leave(object sender, EventArgs e)
        {
            // Leaving the shipping address always moves focus on to the remark box.
            this.txtRemark.Focus();
        }

        private void rtbShippingAddress_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Checking the box opens the PAYMENTQRCODE window for the current bill, and unchecking it
        /// closes that window. Any exception is caught and ignored, so a failed open or close shows
        /// no error.
        /// </summary>
        private void chkPaymentQR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.chkPaymentQR.Checked)
                {
                    // A bill number is required. Without one, a message is shown and the box is
                    // unchecked, which raises this handler again with Checked false.
                    if (string.IsNullOrEmpty(this.txtBillNo.Text.Trim()))
                    {                            
                            MessageBox.Show("Bill No. Shouldn't Empty");
                            chkPaymentQR.Checked = false;                        
                    }
                    else
                    {
                        // The trimmed grand amount is stored in str2 before the window is created.
                        this.str2 = this.txtGAMT.Text.Trim();
                        PAYMENTQRCODE form = new PAYMENTQRCODE(this);
                        // The data is passed through the delPassQTFMSSN delegate into
                        // form.FMSSNDATA before Show. It includes the amount and bill number
                        // boxes, the contact number, the display settings, firm and session.
                        delPassQTFMSSN mssn = new delPassQTFMSSN(form.FMSSNDATA);
                        mssn(this.bform, this.txtGAMT, this.txtBillNo, this.txtContactNo, this.cdactivate, this.billqrdisplay, this.screenno, this.firm, this.session);
                        form.Show();
                    }
                }
                // This is a separate check, not an else. After the uncheck for an empty bill
                // number it runs in the same call too. If no window named PAYMENTQRCODE is open,
                // the OpenForms lookup returns null and Close throws into the empty catch.
                if (!this.chkPaymentQR.Checked)
                {
                    PAYMENTQRCODE paymentqrcode1 = (PAYMENTQRCODE)Application.OpenForms["PAYMENTQRCODE"];
                    paymentqrcode1.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Writes one log entry of category "Sale" with the given operation type. The bill
            // number is passed twice, followed by the trimmed tax boxes (SGST, CGST, IGST, VAT,
            // Cess), the tax amount, nontaxamt, total quantity and net amount. The POS selection,
            // defloc, firm and session come last.
            POS.CLASS.OperationalLog.SaveOperationalLog("Sale", operationaltype, 
                                        txtBillNo.Text.Trim().ToString(), 
                                        txtBillNo.Text.Trim().ToString(),
                                        operationaluid, 
                                        mname, 
                                        txtSGST.Text.Trim().ToString(),
                                        txtCGST.Text.Trim().ToString(), 
                                        txtIGST.Text.Trim().ToString(), 
                                        txtVAT.Text.Trim().ToString(),
                                        txtCess.Text.Trim().ToString(), 
                                        txtTaxAmt.Text.Trim().ToString(), 
                                        nontaxamt, 
                                        txtTQuantity.Text.Trim().ToString(),
                                        txtNAmount.Text.Trim().ToString(), 
                                        cmbPOS.Text.Trim(), 
                                        defloc, 
                                        firm, 
                                        session
                                        );
        }



        /// <summary>
        /// Handles the Ctrl+F1 to Ctrl+F4 shortcuts before the focused control sees the key.
        /// Returning true marks the key as handled. The test is an exact match, so Ctrl+Shift+F1 or
        /// plain F1 falls through to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == (Keys.F1 | Keys.Control))
            { 
                // Ctrl+F1 switches to the consignee tab and puts the cursor in the customer code
                // box.
                this.tbBILLINGOPTION.SelectedTab = this.tbCONSIGNEE;
                this.txtConsCustCode.Focus();
                return true;
            }
            if (keyData == (Keys.F2 | Keys.Control))
            {
                // Ctrl+F2 sets helptext and hands it, with firm and session, to a new FormList
                // through the delPASSPBSP delegate before the list is shown. The billing form is
                // set as its Owner.
                this.helptext = "CI CONS POS Billing";
                FormList form = new FormList(this);
                delPASSPBSP tbspdata = new delPASSPBSP(form.TXTSPDATA);
                tbspdata(this.helptext, this.firm, this.session);
                form.Owner = this;
                form.Show();
                return true;
            }
            if (keyData == (Keys.F3 | Keys.Control))
            {
                // Ctrl+F3 opens the shipping info tab at the shipping address. Ctrl+F4 opens the
                // tbPINFO tab at the freight box.
                this.tbBILLINGOPTION.SelectedTab = this.tbSHIPPINGINFO;
                this.rtbShippingAddress.Focus();
                return true;
            }
            if (keyData == (Keys.F4 | Keys.Control))
            {
                this.tbBILLINGOPTION.SelectedTab = this.tbPINFO;
                this.txtFreight.Focus();
                return true;
            }
           
          
            return base.ProcessCmdKey(ref msg, keyData);
        }


        protected override void Dispose(bool disposing)
        {
            // The usual form disposal: the components container is disposed only when called with
            // disposing true, and the base Form always finishes the disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
