/*
 * Shows the last twenty non-cancelled sales of one item at one location for the firm, newest
 * first, in a read-only grid that Escape closes. Either LSP or PASSITEMLSP must be called before
 * the form loads. Both fill the same fields and differ only in how the POS arrives: as a string,
 * or as a combo box's trimmed text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Last sale prices of one item at a location (Billing), newest first. Opened from billing
    /// (LSP) and from the item master (PASSITEMLSP).
    /// </summary>
    public partial class ITEMLSP : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string icode, mname, poscode, defloc, firm, session;

        public ITEMLSP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The customer box is accepted but not read, so the list is not limited to one customer.
        /// </summary>
        public void LSP(TextBox code, TextBox custcode, string mnm, string pos, string loc, string fm, string ssn)
        {
            icode = code.Text.Trim();
            mname = mnm;
            poscode = pos;
            defloc = loc;
            firm = fm;
            session = ssn;
        }

        public void PASSITEMLSP(TextBox code, string mnm, ComboBox pos, string loc, string fm, string ssn)
        {
            icode = code.Text.Trim();
            mname = mnm;
            poscode = pos.Text.Trim();
            defloc = loc;
            firm = fm;
            session = ssn;
        }

        private void ITEMLSP_Load(object sender, EventArgs e)
        {
            try
            {
                // The title names only the item, since the list covers one item across customers.
                Text = "LAST SALE PRICE - " + icode;
                // Sales to every customer at the location are listed; a NULL Bill_Status fails the
                // <> test, so such rows are dropped along with cancelled ones.
                string str = "select top 20 Bill_No,Date,Cust_Code,Quantity,MRP,Rate,Discount_Percentage,NetAmount from APOS_Billing"
                    + " where Item_Code=@Item_Code and Location=@Location and Firm=@Firm and Bill_Status<>'Cancelled' order by Date desc";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvLSP.DataSource = dt;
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

        private void ITEMLSP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
