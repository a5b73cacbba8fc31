/*
 * Lists the day book reference numbers for one POS, session and firm on the chosen date. The user
 * picks one, with a paper type, and a print form opens with those values. POSDATA has to run
 * before the form is shown, because Load calls the date handler at once, and its query reads the
 * POS text, session and firm that POSDATA sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Choose a day book voucher (date and reference number of this POS) and a paper type, then
    /// print it with VoucherPrintForm.
    /// </summary>
    public partial class VoucherPrint : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string session, firm, pdef;

        public VoucherPrint()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The list gets three paper types and the first, THERMAL3, is selected, so a paper
            // type is set before the user touches it.
            cmbPaperType.Items.AddRange(new object[] { "THERMAL3", "A4", "A5" });
            cmbPaperType.SelectedIndex = 0;
        }

        public void POSDATA(string cmbpos, string ssn, string fm, string def)
        {
            cmbPOS.Text = cmbpos;
            session = ssn;
            firm = fm;
            pdef = def;
        }

        private void VoucherPrint_Load(object sender, EventArgs e)
        {
            // Calling the date handler here fills the voucher list for the picker's starting date
            // without waiting for a change.
            dtpDate_ValueChanged(sender, e);
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select distinct Reference_No from APOS_DayBook_Management where Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                SqlDataAdapter da = new SqlDataAdapter(str, con);
                // .Date drops the time of day, so a picker value of 14:30 is sent as that same day
                // at 00:00.
                da.SelectCommand.Parameters.AddWithValue("@Date", dtpDate.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                cmbVoucherNo.DataSource = dt;
                cmbVoucherNo.DisplayMember = "Reference_No";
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
            // A date with no matching rows binds an empty table and leaves the box blank, so
            // printing stops here.
            if (string.IsNullOrEmpty(cmbVoucherNo.Text.Trim()))
            {
                MessageBox.Show("Please choose a voucher no.", "Empty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Report.VoucherPrintForm vp = new Report.VoucherPrintForm();
            // The date goes as a string from DateTime.ToString in the current culture, not in the
            // picker's dd/MM/yyyy format.
            vp.DATA(cmbPOS, dtpDate.Value.Date.ToString(), cmbVoucherNo, cmbPaperType, session, firm, pdef);
            vp.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
