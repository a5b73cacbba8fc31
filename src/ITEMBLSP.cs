/*
 * Shows the last twenty sales of one item to one customer for the firm, skipping cancelled bills,
 * in a read-only grid that Escape closes. LSP must be called before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Last sale prices of one item to the bill's customer (Billing), newest first.
    /// </summary>
    public partial class ITEMBLSP : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string icode, ccode, mname, poscode, defloc, firm, session;

        public ITEMBLSP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void LSP(TextBox code, TextBox custcode, string mnm, string pos, string loc, string fm, string ssn)
        {
            // Item and customer codes are read from the boxes once, here, so later edits in the
            // calling form do not change this list.
            icode = code.Text.Trim();
            ccode = custcode.Text.Trim();
            mname = mnm;
            poscode = pos;
            defloc = loc;
            firm = fm;
            session = ssn;
        }

        private void ITEMBLSP_Load(object sender, EventArgs e)
        {
            try
            {
                // The title carries both item and customer code, so the window shows which pair it
                // lists.
                Text = "CUSTOMER LAST SALE PRICE - " + icode + " / " + ccode;
                // The filter is on customer rather than location, so sales from every location and
                // POS are listed; a NULL Bill_Status also fails the <> test and drops the row.
                string str = "select top 20 Bill_No,Date,POS_Code,Quantity,MRP,Rate,Discount_Percentage,NetAmount from APOS_Billing"
                    + " where Item_Code=@Item_Code and Cust_Code=@Cust_Code and Firm=@Firm and Bill_Status<>'Cancelled' order by Date desc";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", ccode ?? "");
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

        private void ITEMBLSP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
