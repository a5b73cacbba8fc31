/*
 * Collects the detail level, an employee range and dates, then opens Report.ATTENDANCEFORM with
 * them. Controls are built by the inherited ReportFilter helpers.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ATTENDANCEFORM.
    /// </summary>
    public class ATTENDANCE : ReportFilter
    {
        ComboBox cmbFEmp, cmbTEmp;
        RadioButton[] rbtnShow;

        public ATTENDANCE()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnShow = Radios("Detailed", "Summary");
            cmbFEmp = Combo("FROM EMP ID", EmpSql);
            cmbTEmp = Combo("TO EMP ID", EmpSql);
            Dates(false);
            Finish("ATTENDANCE REPORT");
        }

        protected override void ShowReport()
        {
            Report.ATTENDANCEFORM rf = new Report.ATTENDANCEFORM();
            // The first radio maps to "Detailed", any other state to "Summary". Employee ids are
            // passed as typed, with no check here.
            rf.DATA(D1, D2, rbtnShow[0].Checked ? "Detailed" : "Summary", cmbFEmp.Text, cmbTEmp.Text);
            rf.Show();
        }
    }
}
