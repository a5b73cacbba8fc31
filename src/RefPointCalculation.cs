/*
 * Looks up an active customer by card identifier or mobile number and passes the found row's
 * fields to the billing form that opened it. The Leave handler does the lookup and keeps the
 * result in member. Ok repeats the lookup so the handed-over row matches the text now in the box,
 * and calls PassRefPointDetail only when a member was found.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Finds the referring member by card (Cust_Identifier) or mobile number and hands the
    /// member's details to billing through PassRefPointDetail.
    /// </summary>
    public partial class RefPointCalculation : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private POSBilling ownerForm;
        private string frmname, session, firm;
        /// <summary>
        /// Row of the last successful lookup, or null after a failed or empty one.
        /// </summary>
        private DataRow member;

        public RefPointCalculation(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void ODDATA(string frmname, string ssn, string fm)
        {
            this.frmname = frmname;
            session = ssn;
            firm = fm;
        }

        private void txtCard_Leave(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a failed lookup never leaves the previous member's details
                // behind.
                member = null;
                txtCustName.Text = "";
                txtPoint.Text = "";
                if (string.IsNullOrEmpty(txtCard.Text.Trim()))
                {
                    return;
                }
                // The one value is matched against both columns; if several active customers
                // match, the first row returned is used.
                string str = "select Cust_Code,Cust_Name,Cust_MobileNo,Cust_Identifier,Value,Point,Member_Type,AD from APOS_Customer"
                    + " where (Cust_Identifier=@Card or Cust_MobileNo=@Card) and Cust_Status='Active'";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Card", txtCard.Text.Trim());
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    member = dt.Rows[0];
                    txtCustName.Text = member["Cust_Name"].ToString();
                    txtPoint.Text = member["Point"].ToString();
                }
                else
                {
                    MessageBox.Show("No active member with this card or mobile number.", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Repeats the lookup so member reflects the current text even if Leave did not run.
            txtCard_Leave(sender, e);
            if (member == null)
            {
                txtCard.Focus();
                return;
            }
            // An empty AD value is passed as "0"; the other fields go through as their text, with
            // database nulls becoming empty strings.
            ownerForm.PassRefPointDetail(member["Cust_Code"].ToString(), member["Cust_Name"].ToString(), member["Cust_MobileNo"].ToString(),
                member["Cust_Identifier"].ToString(), member["Value"].ToString(), member["Point"].ToString(), member["Member_Type"].ToString(),
                string.IsNullOrEmpty(member["AD"].ToString()) ? "0" : member["AD"].ToString());
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
