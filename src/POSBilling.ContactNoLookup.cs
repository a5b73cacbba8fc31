/*
 * Looks up a billing customer when the contact number box loses focus or changes, and copies the
 * stored details into the form's customer fields. The Leave handler runs only when scmc is "Both"
 * and calls the CUSTMOBILECARDSEARCH stored procedure, choosing its action from whether the number
 * box and the pending customer code in set are filled. The TextChanged handler runs only when scmc
 * is "Mobile" and queries APOS_Customer directly. Both share the connection con and the fields set
 * and cardad, and on no match reset the customer fields to defaults and call GETCUSTSERIES. Only
 * TextChanged then loads the point rates into upoint and damt.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration.Install;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Web;
using System.Windows.Forms;

namespace POS
{
	public partial class POSBilling : Form
	{
		private void txtContactNo_Leave(object sender, EventArgs e)
		{
			try
			{
				checked
				{
					if (scmc == "Both")
					{
						// rbtnCUSTN is checked before any lookup, and only a successful match
						// below switches the selection to rbtnCUSTM. A miss or an exception
						// therefore leaves rbtnCUSTN checked.
						rbtnCUSTN.Checked = true;
						// Both a number and a pending customer code in set are present, so action
						// CUSTMBCODE searches on both and passes the trimmed number.
						if (!string.IsNullOrEmpty(txtContactNo.Text.Trim()) && !string.IsNullOrEmpty(set))
						{
							cmdCBOTH = new SqlCommand("CUSTMOBILECARDSEARCH", con);
							cmdCBOTH.CommandType = CommandType.StoredProcedure;
							// @Action selects the search mode inside the procedure; @Cust_Status
							// "InActive" is sent the same way in all three branches.
							cmdCBOTH.Parameters.AddWithValue("@Action", "CUSTMBCODE");
							cmdCBOTH.Parameters.AddWithValue("@Cust_Code", set);
							cmdCBOTH.Parameters.AddWithValue("@Cust_CardMobileNo", txtContactNo.Text.Trim());
							cmdCBOTH.Parameters.AddWithValue("@Cust_Status", "InActive");
							// The declared sizes cap what each output can carry back, for example
							// 120 characters for the name and 35 for the message in @TEXTRETURN.
							cmdCBOTH.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
							cmdCBOTH.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Source", SqlDbType.VarChar, 40);
							cmdCBOTH.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
							cmdCBOTH.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
							cmdCBOTH.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
							cmdCBOTH.Parameters.Add("@GAD", SqlDbType.VarChar, 10);
							cmdCBOTH.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
							cmdCBOTH.Parameters.Add("@GCust_SalePerson", SqlDbType.VarChar, 60);
							// @TEXTRETURN acts as the result flag: an empty value means a customer
							// was found, and any text is a message for the user.
							cmdCBOTH.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
							cmdCBOTH.Parameters["@GTitle"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Source"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GValue"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GPoint"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GAD"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_SalePerson"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
							// The connection is open only around the call. If ExecuteNonQuery
							// throws, the Close on the next line is skipped and the finally block
							// closes it instead.
							con.Open();
							cmdCBOTH.ExecuteNonQuery();
							con.Close();
							// An output left NULL comes back as DBNull, whose ToString is empty,
							// so a NULL message is handled the same way as a match.
							if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString()))
							{
								txtCustomer.Text = cmdCBOTH.Parameters["@GCust_Code"].Value.ToString();
								// Writing txtContactNo.Text raises TextChanged, but that handler
								// returns at once unless scmc is "Mobile", so no second lookup
								// starts from here.
								txtContactNo.Text = cmdCBOTH.Parameters["@GCust_MobileNo"].Value.ToString();
								txtCard.Text = cmdCBOTH.Parameters["@GCust_Identifier"].Value.ToString();
								cmbTitle.Text = cmdCBOTH.Parameters["@GTitle"].Value.ToString();
								txtCustName.Text = cmdCBOTH.Parameters["@GCust_Name"].Value.ToString();
								cmbCustSource.Text = cmdCBOTH.Parameters["@GCust_Source"].Value.ToString();
								txtEMAILID.Text = cmdCBOTH.Parameters["@GCust_EmailId"].Value.ToString();
								txtGSTINNO.Text = cmdCBOTH.Parameters["@GCust_TINNO"].Value.ToString();
								cmbCity.Text = cmdCBOTH.Parameters["@GCust_City"].Value.ToString();
								lblCardValue.Text = cmdCBOTH.Parameters["@GValue"].Value.ToString();
								lblCardPoint.Text = cmdCBOTH.Parameters["@GPoint"].Value.ToString();
								// A blank membership type falls back to "SILVER", the same default
								// the reset paths use. The value shown in lblMemType also selects
								// which APOS_CustomerLevel row TextChanged reads.
								if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@GMember_Type"].Value.ToString()))
								{
									lblMemType.Text = "SILVER";
								}
								else
								{
									lblMemType.Text = cmdCBOTH.Parameters["@GMember_Type"].Value.ToString();
								}
								// cardad takes the raw @GAD text; the reset paths set it to "1".
								cardad = cmdCBOTH.Parameters["@GAD"].Value.ToString();
								// A blank state type defaults to "INTRA", matching the reset
								// value.
								cmbSTTYPE.Text = ((!string.IsNullOrEmpty(cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString())) ? cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString() : "INTRA");
								txtSalePerson.Text = cmdCBOTH.Parameters["@GCust_SalePerson"].Value.ToString();
								// Clearing set means the next Leave searches by number alone
								// (CUSTMOBILE) unless set is filled again in the meantime.
								set = "";
								rbtnCUSTM.Checked = true;
							}
							else if (scatbill == "N")
							{
								MessageBox.Show(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString());
								set = "";
								txtCustName.Text = "";
								cmbTitle.Text = "";
								txtCard.Text = "";
								txtEMAILID.Text = "";
								txtGSTINNO.Text = "";
								txtContactNo.Text = "";
								cmbCity.Text = "";
								rtbShippingAddress.Text = "";
								lblCardValue.Text = "0.00";
								lblCardPoint.Text = "0.00";
								lblMemType.Text = "SILVER";
								cardad = "1";
								cmbSTTYPE.Text = "INTRA";
								txtSalePerson.Text = "";
								GETCUSTSERIES();
							}
							else
							{
								GETCUSTSERIES();
							}
						}
						else if (string.IsNullOrEmpty(txtContactNo.Text.Trim()) && !string.IsNullOrEmpty(set))
						{
							cmdCBOTH = new SqlCommand("CUSTMOBILECARDSEARCH", con);
							cmdCBOTH.CommandType = CommandType.StoredProcedure;
							cmdCBOTH.Parameters.AddWithValue("@Action", "CUSTCODE");
							cmdCBOTH.Parameters.AddWithValue("@Cust_Code", set);
							cmdCBOTH.Parameters.AddWithValue("@Cust_CardMobileNo", txtContactNo.Text.Trim());
							cmdCBOTH.Parameters.AddWithValue("@Cust_Status", "InActive");
							cmdCBOTH.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
							cmdCBOTH.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Source", SqlDbType.VarChar, 40);
							cmdCBOTH.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
							cmdCBOTH.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
							cmdCBOTH.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
							cmdCBOTH.Parameters.Add("@GAD", SqlDbType.VarChar, 10);
							cmdCBOTH.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
							cmdCBOTH.Parameters.Add("@GCust_SalePerson", SqlDbType.VarChar, 60);
							cmdCBOTH.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
							cmdCBOTH.Parameters["@GTitle"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Source"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GValue"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GPoint"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GAD"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_SalePerson"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
							con.Open();
							cmdCBOTH.ExecuteNonQuery();
							con.Close();
							if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString()))
							{
								txtCustomer.Text = cmdCBOTH.Parameters["@GCust_Code"].Value.ToString();
								txtContactNo.Text = cmdCBOTH.Parameters["@GCust_MobileNo"].Value.ToString();
								txtCard.Text = cmdCBOTH.Parameters["@GCust_Identifier"].Value.ToString();
								cmbTitle.Text = cmdCBOTH.Parameters["@GTitle"].Value.ToString();
								txtCustName.Text = cmdCBOTH.Parameters["@GCust_Name"].Value.ToString();
								cmbCustSource.Text = cmdCBOTH.Parameters["@GCust_Source"].Value.ToString();
								txtEMAILID.Text = cmdCBOTH.Parameters["@GCust_EmailId"].Value.ToString();
								txtGSTINNO.Text = cmdCBOTH.Parameters["@GCust_TINNO"].Value.ToString();
								cmbCity.Text = cmdCBOTH.Parameters["@GCust_City"].Value.ToString();
								lblCardValue.Text = cmdCBOTH.Parameters["@GValue"].Value.ToString();
								lblCardPoint.Text = cmdCBOTH.Parameters["@GPoint"].Value.ToString();
								if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@GMember_Type"].Value.ToString()))
								{
									lblMemType.Text = "SILVER";
								}
								else
								{
									lblMemType.Text = cmdCBOTH.Parameters["@GMember_Type"].Value.ToString();
								}
								cardad = cmdCBOTH.Parameters["@GAD"].Value.ToString();
								cmbSTTYPE.Text = ((!string.IsNullOrEmpty(cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString())) ? cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString() : "INTRA");
								txtSalePerson.Text = cmdCBOTH.Parameters["@GCust_SalePerson"].Value.ToString();
								set = "";
								rbtnCUSTM.Checked = true;
							}
							else if (scatbill == "N")
							{
								MessageBox.Show(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString());
								set = "";
								txtCustName.Text = "";
								cmbTitle.Text = "";
								txtCard.Text = "";
								txtEMAILID.Text = "";
								txtGSTINNO.Text = "";
								txtContactNo.Text = "";
								cmbCity.Text = "";
								rtbShippingAddress.Text = "";
								lblCardValue.Text = "0.00";
								lblCardPoint.Text = "0.00";
								lblMemType.Text = "SILVER";
								cardad = "1";
								cmbSTTYPE.Text = "INTRA";
								txtSalePerson.Text = "";
								GETCUSTSERIES();
							}
							else
							{
								GETCUSTSERIES();
							}
						}
						else if (!string.IsNullOrEmpty(txtContactNo.Text.Trim()))
						{
							cmdCBOTH = new SqlCommand("CUSTMOBILECARDSEARCH", con);
							cmdCBOTH.CommandType = CommandType.StoredProcedure;
							cmdCBOTH.Parameters.AddWithValue("@Action", "CUSTMOBILE");
							cmdCBOTH.Parameters.AddWithValue("@Cust_Code", set);
							cmdCBOTH.Parameters.AddWithValue("@Cust_CardMobileNo", txtContactNo.Text.Trim());
							cmdCBOTH.Parameters.AddWithValue("@Cust_Status", "InActive");
							cmdCBOTH.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
							cmdCBOTH.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Source", SqlDbType.VarChar, 40);
							cmdCBOTH.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
							cmdCBOTH.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
							cmdCBOTH.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
							cmdCBOTH.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
							cmdCBOTH.Parameters.Add("@GAD", SqlDbType.VarChar, 10);
							cmdCBOTH.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
							cmdCBOTH.Parameters.Add("@GCust_SalePerson", SqlDbType.VarChar, 60);
							cmdCBOTH.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
							cmdCBOTH.Parameters["@GTitle"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Source"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GValue"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GPoint"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GAD"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@GCust_SalePerson"].Direction = ParameterDirection.Output;
							cmdCBOTH.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
							con.Open();
							cmdCBOTH.ExecuteNonQuery();
							con.Close();
							if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString()))
							{
								txtCustomer.Text = cmdCBOTH.Parameters["@GCust_Code"].Value.ToString();
								txtContactNo.Text = cmdCBOTH.Parameters["@GCust_MobileNo"].Value.ToString();
								txtCard.Text = cmdCBOTH.Parameters["@GCust_Identifier"].Value.ToString();
								cmbTitle.Text = cmdCBOTH.Parameters["@GTitle"].Value.ToString();
								txtCustName.Text = cmdCBOTH.Parameters["@GCust_Name"].Value.ToString();
								cmbCustSource.Text = cmdCBOTH.Parameters["@GCust_Source"].Value.ToString();
								txtEMAILID.Text = cmdCBOTH.Parameters["@GCust_EmailId"].Value.ToString();
								txtGSTINNO.Text = cmdCBOTH.Parameters["@GCust_TINNO"].Value.ToString();
								cmbCity.Text = cmdCBOTH.Parameters["@GCust_City"].Value.ToString();
								lblCardValue.Text = cmdCBOTH.Parameters["@GValue"].Value.ToString();
								lblCardPoint.Text = cmdCBOTH.Parameters["@GPoint"].Value.ToString();
								if (string.IsNullOrEmpty(cmdCBOTH.Parameters["@GMember_Type"].Value.ToString()))
								{
									lblMemType.Text = "SILVER";
								}
								else
								{
									lblMemType.Text = cmdCBOTH.Parameters["@GMember_Type"].Value.ToString();
								}
								cardad = cmdCBOTH.Parameters["@GAD"].Value.ToString();
								cmbSTTYPE.Text = ((!string.IsNullOrEmpty(cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString())) ? cmdCBOTH.Parameters["@GCust_StateType"].Value.ToString() : "INTRA");
								txtSalePerson.Text = cmdCBOTH.Parameters["@GCust_SalePerson"].Value.ToString();
								set = "";
								rbtnCUSTM.Checked = true;
							}
							else if (scatbill == "N")
							{
								MessageBox.Show(cmdCBOTH.Parameters["@TEXTRETURN"].Value.ToString());
								set = "";
								txtCustName.Text = "";
								cmbTitle.Text = "";
								txtCard.Text = "";
								txtEMAILID.Text = "";
								txtGSTINNO.Text = "";
								txtContactNo.Text = "";
								cmbCity.Text = "";
								rtbShippingAddress.Text = "";
								lblCardValue.Text = "0.00";
								lblCardPoint.Text = "0.00";
								lblMemType.Text = "SILVER";
								cardad = "1";
								cmbSTTYPE.Text = "INTRA";
								txtSalePerson.Text = "";
								GETCUSTSERIES();
							}
							else
							{
								GETCUSTSERIES();
							}
						}
						else
						{
							set = "";
							cmbTitle.Text = "";
							txtCustName.Text = "";
							txtCard.Text = "";
							txtEMAILID.Text = "";
							txtGSTINNO.Text = "";
							txtContactNo.Text = "";
							cmbCity.Text = "";
							rtbShippingAddress.Text = "";
							lblCardValue.Text = "0.00";
							lblCardPoint.Text = "0.00";
							lblMemType.Text = "SILVER";
							cardad = "1";
							cmbSTTYPE.Text = "INTRA";
							txtSalePerson.Text = "";
							GETCUSTSERIES();
						}
					}
				}
			}
			catch (SqlException ex)
			{
				MessageBox.Show(ex.Message, "ERROR - 12964", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message, "ERROR - 12968", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Closing an already closed SqlConnection has no effect, so this is harmless after
				// the explicit Close and needed when the procedure call threw while the connection
				// was open.
				con.Close();
			}
		}

		/// <summary>
		/// Runs on every edit of the number box, so typing re-queries on each keystroke; it does
		/// nothing unless scmc is "Mobile". For example, while a ten-digit number is typed, the
		/// shorter prefixes usually find no row, so each one clears the customer fields and calls
		/// GETCUSTSERIES. The full number then fills the form from the matching record.
		/// </summary>
		private void txtContactNo_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The early return still passes through finally, so con.Close runs even when
				// nothing was queried.
				if (!(scmc == "Mobile"))
				{
					return;
				}
				rbtnCUSTN.Checked = true;
				// With an empty number and no pending code, only a new code is fetched. The
				// customer fields are not cleared in this case, but the point-rate lookup below
				// still runs.
				if (string.IsNullOrEmpty(txtContactNo.Text.Trim()) && rbtnCUSTN.Checked && string.IsNullOrEmpty(set))
				{
					GETCUSTSERIES();
				}
				else
				{
					// Without set, the match uses the mobile number alone; with set, the row must
					// also carry that customer code. Either query excludes InActive customers.
					if (string.IsNullOrEmpty(set))
					{
						// SqlDataAdapter.Fill opens and closes con itself when it is closed, so no
						// explicit Open is needed for these queries.
						da = new SqlDataAdapter("select Cust_Code,Title,Cust_Name,Cust_Source,Cust_EmailId,Cust_TINNO,Cust_City,Cust_Credit,Cust_Identifier,Value,Point,Member_Type,AD,Cust_StateType,Cust_SalePerson from APOS_Customer where Cust_MobileNo=@Cust_MobileNo and Cust_Status<>@Cust_Status", con);
						da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtContactNo.Text.Trim());
						da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
						dsCUSTMOB = new DataSet();
						da.Fill(dsCUSTMOB, "APOS_Customer");
					}
					else
					{
						da = new SqlDataAdapter("select Cust_Code,Title,Cust_Name,Cust_Source,Cust_EmailId,Cust_TINNO,Cust_City,Cust_Credit,Cust_Identifier,Value,Point,Member_Type,AD,Cust_StateType,Cust_SalePerson from APOS_Customer where Cust_Code=@Cust_Code and Cust_MobileNo=@Cust_MobileNo and Cust_Status<>@Cust_Status", con);
						da.SelectCommand.Parameters.AddWithValue("@Cust_Code", set);
						da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtContactNo.Text.Trim());
						da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
						dsCUSTMOB = new DataSet();
						da.Fill(dsCUSTMOB, "APOS_Customer");
					}
					// Only the first row is used. If several active customers share a number, the
					// query has no ORDER BY, so the row chosen follows whatever order SQL Server
					// returns. Unlike Leave, this path also fills lblCreditLimit from Cust_Credit.
					if (dsCUSTMOB.Tables["APOS_Customer"].Rows.Count > 0)
					{
						cmbTitle.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
						txtCustomer.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_Code"].ToString();
						txtCustName.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
						cmbCustSource.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_Source"].ToString();
						txtEMAILID.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
						txtGSTINNO.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
						txtCard.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
						cmbCity.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
						lblCreditLimit.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();
						lblCardValue.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
						lblCardPoint.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
						if (string.IsNullOrEmpty(dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString()))
						{
							lblMemType.Text = "SILVER";
						}
						else
						{
							lblMemType.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
						}
						cardad = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["AD"].ToString();
						cmbSTTYPE.Text = ((!string.IsNullOrEmpty(dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString())) ? dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString() : "INTRA");
						txtSalePerson.Text = dsCUSTMOB.Tables["APOS_Customer"].Rows[0]["Cust_SalePerson"].ToString();
						rbtnCUSTM.Checked = true;
					}
					else
					{
						da = new SqlDataAdapter("select Title from APOS_Title", con);
						dsTITLE = new DataSet();
						da.Fill(dsTITLE, "APOS_Title");
						if (dsTITLE.Tables["APOS_Title"].Rows.Count > 0)
						{
							cmbTitle.DataSource = dsTITLE.Tables["APOS_Title"];
							cmbTitle.ValueMember = "Title";
							cmbTitle.SelectedIndex = -1;
						}
						da = new SqlDataAdapter("select Default_Title from APOS_DefaultTitle", con);
						dsDEFTITLE = new DataSet();
						da.Fill(dsDEFTITLE, "APOS_DefaultTitle");
						if (dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows.Count > 0)
						{
							cmbTitle.Text = dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
						}
						GETCUSTSERIES();
						set = "";
						cmbTitle.Text = "";
						txtCustName.Text = "";
						txtEMAILID.Text = "";
						txtGSTINNO.Text = "";
						txtCard.Text = "";
						rtbShippingAddress.Text = "";
						// Card value and points reset to "0" here, while the Leave handler resets
						// them to "0.00".
						lblCardValue.Text = "0";
						lblCardPoint.Text = "0";
						lblCreditLimit.Text = "";
						lblBillAmt.Text = "";
						lblReceiptAmt.Text = "";
						lblBalanceAmt.Text = "";
						lblLastBillDate.Text = "";
						lblMemType.Text = "SILVER";
						cardad = "1";
						cmbSTTYPE.Text = "INTRA";
						txtSalePerson.Text = "";
						// rbtnCUSTN stays checked, marking that no stored customer was matched.
						rbtnCUSTN.Checked = true;
					}
				}
				// Point rates come from a row in APOS_USEDPoint for the current card number when
				// one exists. Otherwise they come from APOS_CustomerLevel for the type shown in
				// lblMemType, and if neither has a row both become "0.00". For example, with no
				// card and type "SILVER", the SILVER level row is used when present. This runs on
				// every path past the early return, including the empty-number case.
				da = new SqlDataAdapter("select UPoint,DAmt from APOS_USEDPoint where Card_No=@Card_No", con);
				da.SelectCommand.Parameters.AddWithValue("@Card_No", txtCard.Text.Trim());
				dsPNTCARD = new DataSet();
				da.Fill(dsPNTCARD, "APOS_USEDPoint");
				if (dsPNTCARD.Tables["APOS_USEDPoint"].Rows.Count > 0)
				{
					upoint = dsPNTCARD.Tables["APOS_USEDPoint"].Rows[0]["UPoint"].ToString();
					damt = dsPNTCARD.Tables["APOS_USEDPoint"].Rows[0]["DAmt"].ToString();
				}
				else
				{
					da = new SqlDataAdapter("select MUPOINT,MDAMT from APOS_CustomerLevel where Member_Type=@Member_Type", con);
					da.SelectCommand.Parameters.AddWithValue("@Member_Type", lblMemType.Text);
					dsPNTMEM = new DataSet();
					da.Fill(dsPNTMEM, "APOS_CustomerLevel");
					if (dsPNTMEM.Tables["APOS_CustomerLevel"].Rows.Count > 0)
					{
						upoint = dsPNTMEM.Tables["APOS_CustomerLevel"].Rows[0]["MUPOINT"].ToString();
						damt = dsPNTMEM.Tables["APOS_CustomerLevel"].Rows[0]["MDAMT"].ToString();
					}
					else
					{
						upoint = "0.00";
						damt = "0.00";
					}
				}
				// fdamt and perpoint are reset to "0.00" on each pass, so amounts derived for an
				// earlier customer do not carry over to the one now shown.
				fdamt = "0.00";
				perpoint = "0.00";
			}
			catch (SqlException ex)
			{
				// Database errors here are shown as a bare message with no caption, and the fields
				// keep whatever was assigned before the failure.
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message);
			}
			finally
			{
				// Runs after the early return and after errors as well; Close on an already closed
				// connection does nothing.
				con.Close();
			}
		}
	}
}
