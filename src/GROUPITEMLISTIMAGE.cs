/*
 * Lets the user pick a location and enter a group range, then hands those controls, with the
 * session and firm, to the report form GROUPITEMLISTIMAGEFORM. GRPDATA must run before the form
 * loads, because the Load handler filters the location list by the stored firm. The connection
 * comes from the DataLAccess connection string in the constructor and is closed once the locations
 * are loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Group-wise item list with images: location and group range, printed by GROUPITEMLISTIMAGEFORM.
    /// </summary>
    public partial class GROUPITEMLISTIMAGE : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string firm, session;

        public GROUPITEMLISTIMAGE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Call this before Show; if it is skipped, firm stays null and the location query filters
        /// on an empty string.
        /// </summary>
        public void GRPDATA(string ssn, string fm)
        {
            firm = fm;
            session = ssn;
        }

        private void GROUPITEMLISTIMAGE_Load(object sender, EventArgs e)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter("select distinct Location from APOS_LocationAssign where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                cmbLocation.DataSource = dt;
                cmbLocation.DisplayMember = "Location";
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

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Each of the three inputs must be non-blank after trimming, so an entry of only
            // spaces counts as empty and stops the print.
            if (string.IsNullOrEmpty(cmbLocation.Text.Trim()) || string.IsNullOrEmpty(txtFrom.Text.Trim()) || string.IsNullOrEmpty(txtTo.Text.Trim()))
            {
                MessageBox.Show("Please fill the location and the range", "Empty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Report.GROUPITEMLISTIMAGEFORM rf = new Report.GROUPITEMLISTIMAGEFORM();
            // The controls themselves are passed rather than their text, and session and firm go
            // in the reverse order of this form's own GRPDATA.
            rf.GRPDATA(cmbLocation, txtFrom, txtTo, session, firm);
            rf.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
