/*
 * Holds a Crystal Reports viewer. The constructor builds a connection from the data-access
 * settings, and DATA stores a POS code, a supplier/customer code range and a date range in fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class SuppCustDayBookReportForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataSet ds;
        string str;
        string pos1;
        string Fsupp1;
        string Tsupp1;
        string Fdate1;
        string Tdate1;

        public SuppCustDayBookReportForm()
        {
            InitializeComponent();
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
        }


        /// <summary>
        /// Copies the five arguments into fields exactly as given, with no checks.
        /// </summary>
        public void DATA(string pos, string Fsupp, string Tsupp, string Fdate, string Tdate)
        {
            pos1 = pos;
            Fsupp1 = Fsupp;
            Tsupp1 = Tsupp;
            Fdate1 = Fdate;
            Tdate1 = Tdate;
        }


        private void SuppCustDayBookReportForm_Load(object sender, EventArgs e)
        {
           
        }

    }
}
