/*
 * Shows a customer-type sales summary for one POS, date range, session and firm in a report
 * viewer. Data copies the caller's combo box and date picker text into public fields. The Load
 * handler uses those fields to read an optional report header, build footer text from the admin
 * phone number, and query bills joined to customers, leaving out cancelled and refunded bills. An
 * empty customer type lists every customer source; otherwise only the matching Cust_Source is
 * listed. The rows and four parameters go to one report file, which is disposed when the form
 * closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class CustomerTypeWiseSaleForm : Form
    {
        /// <summary>
        /// Replaces the connection from the field initializer with one built from the data access
        /// object's connection string, so CreateConnection must run first.
        /// </summary>
        public CustomerTypeWiseSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CustomerTypeWiseSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The attribute is looked up per POS and firm, with an empty string standing in
                // for a null poscode.
                string att = "select Active from APOS_ARAttributes where POS_Code=@POSCode and Attributes='Customer Wise Sale Report' and Firm=@Firm";
                da = new SqlDataAdapter(att, con);
                da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" loads Report_Header for the same POS and firm.
                // Otherwise, or when there is no header row, RPHEAD is empty.
                if (active == "True")
                {
                    string rh = "select Report_Header from APOS_AllHeader where POS_Code=@POSCode and Firm=@Firm";
                    da = new SqlDataAdapter(rh, con);
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }
                // Footer text is a fixed prefix followed by the first Admin row's Office_PhoneNo,
                // or a fixed placeholder number when no Admin row exists.
                string pno = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(pno, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Contoso-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Contoso-0000000000";
                }
                // The title shows the picker text as the user saw it. The queries parse that same
                // text with Convert.ToDateTime under the current culture.
                Header = "Customer(Type) Wise Sale(Summary) Report from " + fromdate + " to " + todate;
                // The two branches differ only in the Cust_Source filter and its @CustType
                // parameter.
                if (string.IsNullOrEmpty(custtype))
                {
                    // The ORDER BY splits Bill_No at its first digit, sorting the prefix as text
                    // and the rest as an integer. For "INV10", PATINDEX gives 4, so the prefix is
                    // "INV" and the number is 10, which puts "INV9" before "INV10". It expects
                    // each bill number to be a non-digit prefix followed only by digits.
                    string cts = "SELECT APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.POS_Code as BPPOS, APOS_BillPrint.Amount, APOS_BillPrint.Date as BPDATE,APOS_Customer.Cust_Code,APOS_Customer.Cust_Source,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_BillPrint INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POSCode and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(cts, con);
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                    // BETWEEN includes both dates. Text that cannot be parsed throws
                    // FormatException, which is caught below.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cr.Load("C:\\ZENTETRA\\CustomerTypeSaleSummaryReport.rpt");                 
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("Header", Header);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                    // Closes and disposes the report document together with the form.
                    this.FormClosed += (s, args) => { cr.Close(); cr.Dispose(); };
                }
                else
                {
                    string cts = "SELECT APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.POS_Code as BPPOS, APOS_BillPrint.Amount, APOS_BillPrint.Date as BPDATE,APOS_Customer.Cust_Code,APOS_Customer.Cust_Source,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_BillPrint INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POSCode and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_Customer.Cust_Source=@CustType and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(cts, con);
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                    // custtype is the combo box's displayed text, so it must equal a stored
                    // Cust_Source value, compared under the column's collation.
                    da.SelectCommand.Parameters.AddWithValue("@CustType", custtype);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cr.Load("C:\\ZENTETRA\\CustomerTypeSaleSummaryReport.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("Header", Header);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                    this.FormClosed += (s, args) => { cr.Close(); cr.Dispose(); };
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Public inputs that Data sets and Load reads; all of them are strings, the two dates
        /// included.
        /// </summary>
        public string poscode;
        public string custtype;
        public string Header;
        public string fromdate;
        public string todate;
        public string session;
        public string firm;
        /// <summary>
        /// active, rphead and sno are worked out in Load and overwritten each time it runs.
        /// </summary>
        public string active;
        public string rphead;
        public string sno;

        /// <summary>
        /// Must run before the form is shown, because Load reads these fields. It copies each
        /// control's displayed Text, so fromdate and todate follow the pickers' display format.
        /// </summary>
        public void Data(ComboBox cmbPOS, ComboBox cmbCustType, DateTimePicker dateFrom, DateTimePicker dateTo, string ssn, string fm)
        {
            poscode = cmbPOS.Text;
            custtype = cmbCustType.Text;
            fromdate = dateFrom.Text;
            todate = dateTo.Text;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// KeyPreview routes Escape here even when the viewer has focus. Only OK closes the form.
        /// </summary>
        private void CustomerTypeWiseSaleForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
