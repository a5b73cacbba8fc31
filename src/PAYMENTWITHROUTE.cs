/*
 * Loads the distinct non-blank customer routes into a combo box when the form loads, then opens
 * the route report with the chosen route, date flag and range. The connection string comes from
 * DataLAccess in the constructor, and the load query closes the connection when it finishes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Pending customer payments of one route (Customer.Cust_Route; blank for all), with an
    /// optional date range, printed by PAYMENTWITHROUTEFORM.
    /// </summary>
    public partial class PAYMENTWITHROUTE : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string firm, session;

        public PAYMENTWITHROUTE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void DATA(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void PAYMENTWITHROUTE_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                // Fill opens the closed connection for this query itself. Null or empty routes are
                // filtered out, so each listed entry names a real route, sorted and without
                // repeats.
                new SqlDataAdapter("select distinct Cust_Route from APOS_Customer where isnull(Cust_Route,'')<>'' order by Cust_Route", con).Fill(dt);
                cmbRoute.DataSource = dt;
                cmbRoute.DisplayMember = "Cust_Route";
                // With no selection the text starts blank, which the report reads as every route.
                cmbRoute.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                // If the query fails, the message is shown and the combo box keeps no data source,
                // but Print still works with a blank route.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Report.PAYMENTWITHROUTEFORM f = new Report.PAYMENTWITHROUTEFORM();
            // The route text is trimmed, and the dates are sent as midnight values even when With
            // Date is off.
            f.DATA(cmbRoute.Text.Trim(), chkWithDate.Checked ? "WD" : "", dtpFrom.Value.Date.ToString(), dtpTo.Value.Date.ToString(), firm, session);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
