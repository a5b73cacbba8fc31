/*
 * Shows stock held at each item's sale rate in a Crystal Reports viewer. The caller creates the
 * form, calls FTData to store the filter values, then shows it, and the Load handler reads those
 * fields. Load first runs three lookups: a per-firm flag, the firm's report header (read only when
 * the flag is set) and an admin footer text. It then joins item master rows to purchase rows for
 * one location, POS code and firm, optionally limited to an item code range. The resulting table
 * is bound to a report file along with four text parameters, and any error is shown in a message
 * box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;



namespace POS.Report
{
    public partial class StockStatusonSaleRate: Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access settings.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The first seven are filled by FTData; active, rphead, sno and Header are worked out in
        /// Load.
        /// </summary>
        public string fromcode, tocode, location, poscode, date, Header, session,firm ,active,rphead,sno;

        public StockStatusonSaleRate()
        {
            // CreateConnection must run before SqlCon is read, and this form then uses its own
            // connection object with the same connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The string parameter dt hides the DataTable field of the same name, so date receives the
        /// string. Only the ComboBox text at call time is kept.
        /// </summary>
        public void FTData(string fromitem, string toitem, string loc, ComboBox pos, string dt,string ssn,string fm)
        {
            fromcode = fromitem;
            tocode = toitem;
            location = loc;
            poscode = pos.Text;
            date = dt;
            session = ssn;
            firm = fm;
        }
        private void StockStatuconSaleRate_Load(object sender, EventArgs e)
        {
            try
            {
                // Apostrophes in the firm are doubled so that a name such as O'Neil still forms a
                // valid literal. If firm is null, Replace throws, and the general catch shows the
                // message.
                string sslnt = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Stock Status on Sale Rate on Date'";
                da = new SqlDataAdapter(sslnt, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first matching row is read. A firm with no such attribute row counts as
                // inactive.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // The header is fetched only when the stored value reads exactly "True". Otherwise
                // the report gets an empty header.
                if (active == "True")
                {
                    string qrt = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(qrt, con);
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
                // Builds the footer from the first admin row's phone number, or falls back to
                // fixed text when there is no admin row.
                string qrt1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qrt1, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-0000000000";

                }
                // This text is passed to the report's "Location" parameter and is not used as a
                // filter.
                Header = "Stock Status For Location '" + location + "'  as on " + date;
                // A null code is not equal to "", so it takes the range branch and is sent there
                // as an empty string.
                if (fromcode=="" || tocode=="")
                {
                    // Without a code range, every item of the POS code at the location is listed.
                    // DISTINCT drops identical joined rows.
                    string viewst = " SELECT distinct APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";
                    da = new SqlDataAdapter(viewst, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt;
                    cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Loads the report file from a fixed path. The four parameter names must match
                    // the parameters defined in that report.
                    cryRpt.Load("C:\\ZENTETRA\\StockSaleRate.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Location", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    // Setting ReportSource displays the filled report. The designer's Dispose
                    // hands the viewer to ShownReport.Release.
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // BETWEEN includes both ends and compares codes as strings, so the range "A10"
                    // to "A20" also takes "A100". This query leaves out the Location column.
                    string viewst = " SELECT distinct APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Code between @FromCode and @ToCode and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";
                    da = new SqlDataAdapter(viewst, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt;
                    cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load("C:\\ZENTETRA\\StockSaleRate.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Location", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }        
            }
            catch (SqlException em)
            {
                MessageBox.Show(em.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
              // Fill opens a closed connection and restores its state afterwards. This Close
              // leaves the connection shut whichever path ran.
              con.Close();
            }
        }
    }    
}
