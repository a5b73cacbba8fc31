/*
 * Shows the last twenty purchase entries of one item at one location for the firm, newest first,
 * in a read-only grid that Escape closes. PASSITEMLPP must be called before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Last purchase prices of one item at a location (PurchaseEntry), newest first.
    /// </summary>
    public partial class ITEMLPP : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string icode, mname, poscode, defloc, firm, session;

        public ITEMLPP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PASSITEMLPP(TextBox code, string mnm, ComboBox pos, string loc, string fm, string ssn)
        {
            // The item code and POS are read from the controls' trimmed text at call time; the
            // location is taken as passed.
            icode = code.Text.Trim();
            mname = mnm;
            poscode = pos.Text.Trim();
            defloc = loc;
            firm = fm;
            session = ssn;
        }

        private void ITEMLPP_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "LAST PURCHASE PRICE - " + icode;
                // Filters on item, the location passed to PASSITEMLPP and the firm; every purchase
                // entry counts, with no status test, and top 20 after the Date sort keeps the
                // newest twenty.
                string str = "select top 20 Pur_EntryNo,Date,Supplier_Code,Supplier_Name,Quantity,Free_Qty,MRP,Rate,Pur_Cost from APOS_PurchaseEntry"
                    + " where Item_Code=@Item_Code and Location=@Location and Firm=@Firm order by Date desc";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                // A null location or firm becomes an empty string, which matches only rows stored
                // with that empty value.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvLPP.DataSource = dt;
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

        private void ITEMLPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
