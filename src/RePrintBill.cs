using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill reprint screen (gate: ADMINSUPERLOGIN 'BP-Bill Reprint'): the POS and one of its bills
    /// of the chosen date are handed to Report.ReprintBillReport (PASSBILLNO), which shows the
    /// duplicate and mails it or sends it by WhatsApp. The bill type and paths are read as the
    /// customer's bill history (CustomerARR) reads them.
    /// </summary>
    public class RePrintBill : ReportFilter
    {
        ComboBox cmbPOS, cmbBIllNo;

        public RePrintBill()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            dateTimePicker1 = Date("BILL DATE");
            cmbBIllNo = Combo("BILL NO", null);
            cmbPOS.TextChanged += (s, e) => BindBills();
            dateTimePicker1.ValueChanged += (s, e) => BindBills();
            Finish("BILL REPRINT");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindBills();
        }

        /// <summary>The bills of the POS on the chosen date in this session.</summary>
        void BindBills()
        {
            if (firm == null || cmbPOS.Text.Trim().Length == 0)
                return;
            SqlDataAdapter da = new SqlDataAdapter("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Date=@Date and Session=@Session and Firm=@Firm order by Bill_No", con);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Date", dateTimePicker1.Value.Date);
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmbBIllNo.DisplayMember = "Bill_No";
            cmbBIllNo.DataSource = dt;
        }

        protected override void ShowReport()
        {
            CLASS.IniFile ini = new CLASS.IniFile(@"C:\ZENTETRA\SETTING.ini");
            string btype = ini.IniReadValue("SP", "BILLFORMAT");
            if (ini.IniReadValue("SP", "SFORMAT") == "N")
            {
                SqlDataAdapter da = new SqlDataAdapter("select Bill_Type from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                btype = dt.Rows.Count > 0 ? dt.Rows[0]["Bill_Type"].ToString() : "";
            }
            Report.ReprintBillReport rb = new Report.ReprintBillReport();
            rb.PASSBILLNO(cmbPOS, cmbBIllNo, D1, "", firm, "", "", "", "", btype, "DUPLICATE", ini.IniReadValue("SP", "PATH"),
                ini.IniReadValue("SP", "NETWORKPATH"), ini.IniReadValue("SP", "QRONNETWORKPATH"), ini.IniReadValue("SP", "SHOWDEFQR"), session, firm);
            rb.Show();
        }
    }
}
