/*
 * Shows barcode labels for one item in a Crystal Reports viewer. The caller first passes the item
 * code, POS combo box, label count, firm name, label type, MRP and rate through CQData, then shows
 * the form. Its Load handler reads those fields and picks one of three report files by type. It
 * then fills a DataTable with the item's master row repeated once per requested label, and hands
 * that table and the text parameters to the report that the viewer displays. Errors go to a
 * message box, and the connection is closed at the end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using iTextSharp.text.pdf;
using iTextSharp.text;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Runtime.Remoting.Messaging;

namespace POS.Report
{
    public partial class Print_Barcodes : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Set by CQData and read by the Load handler; before CQData runs the strings are null and
        /// iqty is 0.
        /// </summary>
        public string icode, cmpnm, pos, type; public string mrp; public string rate; public int iqty;
        /// <summary>
        /// Must run before the form loads. pos takes the combo box's Text at call time, so later
        /// changes in the box do not reach the report.
        /// </summary>
        public void CQData(ComboBox cmbP, string code, int qty, string fm, string tp,string mr,string rt)
        {
            icode = code;
            iqty = qty;
            pos = cmbP.Text;
            cmpnm = fm;
            type = tp;
            mrp = mr;
            rate = rt;
        }
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// dlac.CreateConnection is called first so that dlac.SqlCon holds the connection string
        /// copied into this form's own connection, which replaces the empty one from the field
        /// initializer.
        /// </summary>
        public Print_Barcodes()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {
            try
            {
                string cmdu = "SELECT Item_Code, Description,BarCode_Print, BarCode, Rate FROM APOS_Item_Master where Item_Code=@icode and POS_Code=@pos";
                da = new SqlDataAdapter(cmdu, con);
                da.SelectCommand.Parameters.AddWithValue("@icode", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                dt = new DataTable();

                ReportDocument cryRpt = new ReportDocument();
                cryRpt.Load(@"C:\ZENTETRA\BarCodeReport.rpt");

                int k = 0;
                for (int i = iqty; k < i; k++)
                {
                    if (k >= k)
                    {
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                    }
                }
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("CMPNAME", cmpnm);
                cryRpt.SetParameterValue("TPPRICE", rate);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
               
            }
        }

        private void Print_Barcodes_Load(object sender, EventArgs e)
        {
            try
            {
                // type selects the layout. "L" uses BarCodeReport.rpt and also passes TPPRICE, and
                // "T" uses THERMALBARCODE.rpt. Any other value, null included, falls to
                // THERMALBARCODETC.rpt. The comparison is exact and case-sensitive.
                if (type == "L")
                {
                    string cmdu = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@icode and POS_Code=@pos";
                    da = new SqlDataAdapter(cmdu, con);
                    // A null code or POS becomes an empty string, because a parameter whose value
                    // is null is treated as not supplied and the query would fail.
                    da.SelectCommand.Parameters.AddWithValue("@icode", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    dt = new DataTable();

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\BarCodeReport.rpt");

                    // Each pass appends the item's rows to dt again, because the table has no
                    // primary key to merge on. For iqty = 3 and one matching row, dt ends with 3
                    // identical rows. For iqty of 0 or less the loop never runs and dt stays
                    // empty.
                    int k = 0;
                    for (int i = iqty; k < i; k++)
                    {
                        if (k >= k)
                        {
                            // Open is paired with Close inside each pass because calling Open on
                            // an already open connection throws, and Fill leaves a connection it
                            // did not open itself still open.
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    cryRpt.SetDataSource(dt);
                    // Each name must match a parameter defined in the loaded .rpt file.
                    cryRpt.SetParameterValue("CMPNAME", cmpnm);
                    cryRpt.SetParameterValue("TPPRICE", rate);
                    cryRpt.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else if(type == "T")
                {
                    string cmdu = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@icode and POS_Code=@pos";
                    da = new SqlDataAdapter(cmdu, con);
                    da.SelectCommand.Parameters.AddWithValue("@icode", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    dt = new DataTable();

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\THERMALBARCODE.rpt");

                    int k = 0;
                    for (int i = iqty; k < i; k++)
                    {
                        if (k >= k)
                        {
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    // The thermal layouts get no TPPRICE value, so rate is not used on this path.
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("CMPNAME", cmpnm);
                    cryRpt.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    string cmdu = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@icode and POS_Code=@pos";
                    da = new SqlDataAdapter(cmdu, con);
                    da.SelectCommand.Parameters.AddWithValue("@icode", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    dt = new DataTable();

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\THERMALBARCODETC.rpt");

                    int k = 0;
                    for (int i = iqty; k < i; k++)
                    {
                        if (k >= k)
                        {
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("CMPNAME", cmpnm);
                    cryRpt.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                // Closes the connection if an exception left it open between Open and Close inside
                // a fill loop. Closing an already closed connection does nothing.
                con.Close();
            }
        }
    }
}
