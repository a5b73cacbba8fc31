/*
 * Shows a searchable grid of either active employees or customers and hands the chosen row back to
 * the form that opened it. The caller builds it with its owner form and must call TXTSPDATA before
 * the form loads. The same help text picks the query at load and, in PICK, the owner method that
 * receives the code or name. Typing filters the loaded rows in memory; Select, a double click or
 * Enter pick the current row, while Close or Escape pass nothing back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Lookup list of customers or sales persons. The help text given to TXTSPDATA picks the list
    /// and the owner method that receives the pick.
    /// </summary>
    public partial class FormList : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private DataTable dt;
        private string help, firm, session;
        private CustomerProfile customerProfile;
        private POSBilling pOSBilling;
        private ARSettlement aRSettlement;
        private SalePersonWiseSaleReport salePersonWiseSaleReport;

        /// <summary>
        /// Every public constructor chains here, so each list builds its own SqlConnection from
        /// dlac's connection string before its controls exist.
        /// </summary>
        private FormList()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Each constructor sets one owner field and leaves the others null, so the help text must
        /// name a case that uses the field that was set.
        /// </summary>
        public FormList(CustomerProfile ownerForm) : this() { customerProfile = ownerForm; }
        public FormList(POSBilling ownerForm) : this() { pOSBilling = ownerForm; }
        public FormList(ARSettlement ownerForm) : this() { aRSettlement = ownerForm; }
        public FormList(SalePersonWiseSaleReport ownerForm) : this() { salePersonWiseSaleReport = ownerForm; }

        public void TXTSPDATA(string hlp, string fm, string ssn)
        {
            help = hlp;
            firm = fm;
            session = ssn;
        }

        private bool SalePersonList()
        {
            // These three texts select the employee list; any other text, including null when
            // TXTSPDATA was never called, selects customers.
            return help == "CP SP" || help == "SPWR FSP" || help == "SPWR TSP";
        }

        private void FormList_Load(object sender, EventArgs e)
        {
            try
            {
                Text = help;
                // Both queries alias their columns to Code and Name, so the search filter and PICK
                // work on either list; the customer Mobile column only shows in the grid.
                string str = SalePersonList()
                    ? "select Employee_Id as Code, Employee_Name as Name from AUTO_Employee where Status='Active' order by Employee_Id"
                    : "select Cust_Code as Code, Cust_Name as Name, Cust_MobileNo as Mobile from APOS_Customer order by Cust_Code";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                // Fill opens the connection when it is closed, and the finally leaves it closed
                // even after an error.
                da.Fill(dt);
                dgvList.DataSource = dt;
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

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Before the load has filled a table, or after a failed load, there is nothing to
            // filter.
            if (dt == null)
            {
                return;
            }
            // Escapes the text for a RowFilter LIKE pattern: quotes are doubled, and [, % and *
            // are bracketed so they match literally. For example, O'Ne becomes O''Ne and 50%
            // becomes 50[%]. The [ replacement runs first, since running it later would also
            // escape the brackets added around % and *.
            string s = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            dt.DefaultView.RowFilter = "Code like '%" + s + "%' or Name like '%" + s + "%'";
        }

        /// <summary>
        /// Hands the current row to the owner: the sales person name to the customer profile, the
        /// employee id to the sale person report, and the customer code everywhere else.
        /// </summary>
        private void PICK()
        {
            if (dgvList.CurrentRow == null)
            {
                return;
            }
            string code = dgvList.CurrentRow.Cells["Code"].Value.ToString();
            string name = dgvList.CurrentRow.Cells["Name"].Value.ToString();
            // A help text with no matching case passes nothing back but still closes the list.
            switch (help)
            {
                case "CP SP": customerProfile.PassSPCode(name); break;
                case "CI Customer Profile": customerProfile.PassValue(code); break;
                case "CI POS Billing": pOSBilling.PassValue(code); break;
                case "CI CONS POS Billing": pOSBilling.PassValueCons(code); break;
                case "CI for AR Settlement": aRSettlement.PassCustValue(code); break;
                case "SPWR FSP": salePersonWiseSaleReport.PassFSPCode(code); break;
                case "SPWR TSP": salePersonWiseSaleReport.PassTSPCode(code); break;
            }
            Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            PICK();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PICK();
        }

        private void FormList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // With KeyPreview set, the form sees Enter first; suppressing it stops the focused
                // grid from also acting on the key, such as moving down a row.
                e.SuppressKeyPress = true;
                PICK();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
