/*
 * Prints one day-book voucher, chosen by reference number, date, POS code, session and firm, in
 * the layout that matches the paper type. DATA stores the selections before the form is shown. The
 * Load handler then builds the connection, reads the footer text, fetches the voucher rows and
 * loads the matching report file. Pressing Escape asks for confirmation before the form closes.
 */
#region USING_DIRECTIVES
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Win32;
using System.Management;
using System.Linq;
#endregion

namespace POS.Report
{
    public partial class VoucherPrintForm : Form
    {
        //Database Object
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();

        //variable Object
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsRPTPATH;
        DataTable dt;

        //Print Type
        string papertype = "";
        string header = "";

        //STRING TYPE 
        string poscode;
        string voucherdate;
        string voucherno;
        string session, firm;
        string sno = "";
        string reportpath = "";

        //Constructor of VoucherPrintForm
        public VoucherPrintForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the combo boxes' Text is kept. papertype later decides which report layout is
        /// loaded.
        /// </summary>
        public void DATA(ComboBox pos,string vdate,ComboBox vno,ComboBox ptype,string ssn,string fm,string pdef)
        {
            poscode = pos.Text;
            voucherdate = vdate;
            voucherno = vno.Text;
            papertype = ptype.Text;
            session = ssn;
            firm = fm;
        }

        void VocuherPrintForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The connection is built here rather than in the constructor, so con stays null
                // if this step throws. The finally block checks for that.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                string qk;

                qk = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qk, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // CPrintText becomes the footer. A NULL value gives empty text, because DBNull
                    // converts to an empty string.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fallback used when no Admin row exists.
                    sno = "Developed by TELRONO-5550100000";
                }

                reportpath = @"C:\ZENTETRA\";

                header= "VOUCHER PRINT";

                string calcre;
                calcre = "select DayBook_Type,Reference_No,Date,Settlement_Mode,DayBook_Head,Amount,Pay_Amount from APOS_DayBook_Management where Reference_No=@Reference_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(calcre, con);

                da.SelectCommand.Parameters.AddWithValue("@Reference_No", voucherno);
                // The date must match exactly. A date-only string parses to midnight, so a stored
                // time other than midnight finds no rows.
                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(voucherdate));
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dt = new DataTable();
                da.Fill(dt);
                
                // With no matching rows, no report is loaded and the viewer stays empty without
                // any message.
                if(dt.Rows.Count>0)
                {
                    ReportDocument Doc = new ReportDocument();

                    // The comparisons are exact and case-sensitive. THERMAL3 and any unrecognised
                    // paper type both get the thermal layout; only A4 and A5 select other files.
                    if (papertype == "THERMAL3")
                    {
                        Doc.Load(reportpath + "VoucherThermal3.rpt");
                    }
                    else if(papertype=="A4")
                    {
                        Doc.Load(reportpath + "VoucherA4.rpt");
                    }
                    else if (papertype == "A5")
                    {
                        Doc.Load(reportpath + "VoucherA5.rpt");
                    }
                    else
                    {
                        Doc.Load(reportpath + "VoucherThermal3.rpt");
                    }

                    Doc.SetDataSource(dt);

                    Doc.SetParameterValue("FIRM", firm);
                    Doc.SetParameterValue("HEADER", header);                    
                    Doc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = Doc;
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// KeyPreview, set in the designer, lets the form see Escape before the viewer does.
        /// </summary>
        void VoucherPrintForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Choosing Cancel leaves the form open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
