/*
 * Lets the user tick which of one customer's settlement rows count as reconciled, and writes the
 * ticks back. DATA must be called before the form is shown, because the Load handler reads the
 * party, session and firm it stores; any left null are sent as empty strings. Load fills a
 * grid-bound table with the non-cancelled settlements and adds a Reconciled checkbox column, and
 * Save walks that same table, so both depend on the shared dt field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Reconciliation of one party's settlements (AR_CustSettlement.ReconStatus, "Y" or "N") in
    /// the current session and firm. Ticked rows are saved as reconciled.
    /// </summary>
    public partial class ReconcileForm : Form
    {
        /// <summary>
        /// Built from the data-access connection string; each handler closes it in finally so it is
        /// not left open between clicks.
        /// </summary>
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string partyname, partycode, session, firm;
        /// <summary>
        /// Filled on Load and bound to the grid; the grid edits its Reconciled cells directly, and
        /// that column is what Save reads.
        /// </summary>
        private DataTable dt;

        public ReconcileForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void DATA(string pname, string pcode, string ssn, string fm)
        {
            partyname = pname;
            partycode = pcode;
            session = ssn;
            firm = fm;
        }

        private void ReconcileForm_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "RECONCILE - " + partycode + " " + partyname;
                string str = "select AR_ReceiptNo,Received_Date,Settlement_Mode,Cheque_No,DR,CR,Narration,ReconStatus from APOS_AR_CustSettlement"
                    + " where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm and Status<>'Cancelled' order by Received_Date";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                // Added after Fill, so it is not part of the SELECT; e.g. a row with ReconStatus
                // 'Y' starts ticked, while 'N', null or any other value starts unticked.
                dt.Columns.Add("Reconciled", typeof(bool));
                foreach (DataRow r in dt.Rows)
                {
                    r["Reconciled"] = r["ReconStatus"].ToString() == "Y";
                }
                dgvRecon.DataSource = dt;
                dgvRecon.ReadOnly = false;
                // Only the Reconciled column stays editable; the grid as a whole is made editable
                // first because the designer set it read-only.
                foreach (DataGridViewColumn c in dgvRecon.Columns)
                {
                    c.ReadOnly = c.Name != "Reconciled";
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

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a checkbox still in edit mode; otherwise the last click would not reach
                // dt.
                dgvRecon.EndEdit();
                con.Open();
                // Every row is written back, changed or not, with one UPDATE each, keyed by
                // receipt number within the same customer, session and firm.
                foreach (DataRow r in dt.Rows)
                {
                    SqlCommand cmd = new SqlCommand("update APOS_AR_CustSettlement set ReconStatus=@ReconStatus where AR_ReceiptNo=@AR_ReceiptNo and Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm", con);
                    // An unset cell holds DBNull rather than a bool, so it is saved as 'N'.
                    cmd.Parameters.AddWithValue("@ReconStatus", (r["Reconciled"] is bool && (bool)r["Reconciled"]) ? "Y" : "N");
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", r["AR_ReceiptNo"].ToString());
                    cmd.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm ?? "");
                    cmd.ExecuteNonQuery();
                }
                con.Close();
                MessageBox.Show("Saved", "Reconcile", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
