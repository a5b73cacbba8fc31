/*
 * Shows an employee attendance report in the form's report viewer. The caller passes the date
 * range, the report option and an optional employee-code range through DATA before the form loads.
 * The Load handler then builds a footer text from PCS_INFO, reads the matching
 * AUTO_EmployeeAttendance rows and binds them, with Header and SNO parameters, to one of two .rpt
 * files chosen by the option. An option other than "Detailed" or "Summary" leaves the viewer
 * empty, and any error is shown in a message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class ATTENDANCEFORM : Form
    {
        /// <summary>
        /// Every adapter in Load shares this connection; the constructor replaces it with one built
        /// from the DataLAccess connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();

        #region VARIABLE DECLARATION

        /// <summary>
        /// The SQL converts these with style 103, so they must be day/month/year strings.
        /// </summary>
        String frmdate;
        String todate;
        string option, frmcode, tocode;
        string header;
        string sno;
        #endregion

        /// <summary>
        /// The connection is built before InitializeComponent, so it exists by the time the Load
        /// event can fire.
        /// </summary>
        public ATTENDANCEFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load only reads these fields.
        /// </summary>
        public void DATA(String dtfrm, String dtto, String choose, string fcode, string tcode)
        {
            frmdate = dtfrm;
            todate = dtto;
            option = choose;
            frmcode = fcode;
            tocode = tcode;
        }

        private void ATTENDANCEFORM_Load(object sender, EventArgs e)
        {

            try
            {
                #region SNO

                // Only the first admin row is used, and its phone number is appended to a fixed
                // prefix; with no admin row, a fixed fallback text is used.
                String SNo = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(SNo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100123";
                }

                #endregion
                // The date strings appear in the title exactly as the caller passed them.
                header = "EMPLOYEE ATTENDANCE FROM " + frmdate + " TO " + todate;
               
                // The comparison is ordinal and case-sensitive, so "detailed" matches neither
                // branch and no report is shown.
                if (option == "Detailed")
                {
                    // If either bound is null or empty, no employee filter is applied at all, so a
                    // single bound on its own is ignored.
                    if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                    {
                        String cmd = "select Employee_Id,Employee_Name,Present,Absent,Leave,Holiday,Date from AUTO_EmployeeAttendance where Date between Convert(DateTime,@FRMDATE,103) and Convert(DateTime,@TODATE,103)";
                        da = new SqlDataAdapter(cmd, con);
                        // A null parameter value would make the command fail as unsupplied, so
                        // null dates are sent as empty strings.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", todate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        // The .rpt is loaded from a fixed path, and the parameter names must match
                        // those defined in that file or SetParameterValue throws.
                        ReportDocument doc = new ReportDocument();
                        doc.Load("C:\\ZENTETRA\\EMPDETAILEDREPORT.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("Header", header);
                        doc.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = doc;
                    }
                    else
                    {
                        // BETWEEN is inclusive at both ends for both dates and codes. If
                        // Employee_Id is a text column, codes compare as text, so "10" falls
                        // between "1" and "2".
                        String cmd = "select Employee_Id,Employee_Name,Present,Absent,Leave,Holiday,Date from AUTO_EmployeeAttendance where Date between Convert(DateTime,@FRMDATE,103) and Convert(DateTime,@TODATE,103) and Employee_Id between @FRMCODE and @TOCODE";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", frmcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        doc.Load("C:\\ZENTETRA\\EMPDETAILEDREPORT.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("Header", header);
                        doc.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = doc;
                    }
                }
                // Uses the same query and columns as the detailed branch, so any difference
                // between the two outputs comes only from the .rpt file.
                if (option == "Summary")
                {
                    if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                    {
                        String cmd = "select Employee_Id,Employee_Name,Present,Absent,Leave,Holiday,Date from AUTO_EmployeeAttendance where Date between Convert(DateTime,@FRMDATE,103) and Convert(DateTime,@TODATE,103)";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", todate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        doc.Load("C:\\ZENTETRA\\EMPSUMMARYREPORT.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("Header", header);
                        doc.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = doc;
                    }
                    else
                    {
                        String cmd = "select Employee_Id,Employee_Name,Present,Absent,Leave,Holiday,Date from AUTO_EmployeeAttendance where Date between Convert(DateTime,@FRMDATE,103) and Convert(DateTime,@TODATE,103) and Employee_Id between @FRMCODE and @TOCODE";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", frmcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        doc.Load("C:\\ZENTETRA\\EMPSUMMARYREPORT.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("Header", header);
                        doc.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = doc;
                    }

                }

            }
            catch (SqlException SE)
            {
                // A failure leaves the viewer without a report, and its message is shown to the user.
                MessageBox.Show(SE.Message);
            }
            catch (Exception EX)
            {
                // Non-SQL failures, such as a missing .rpt file or a parameter name the report
                // lacks, are reported the same way.
                MessageBox.Show(EX.Message);
            }
            finally
            {
                // Closing a connection that was never opened does not throw.
                con.Close();
            }
        }

    }
}
