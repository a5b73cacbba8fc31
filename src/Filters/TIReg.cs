/*
 * Takes a location and dates and opens the internal transfer register. It sends the location text
 * with D1 and D2 only, without session or firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.TIRegForm.
    /// </summary>
    public class TIReg : ReportFilter
    {
        ComboBox cmbLoc;

        public TIReg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            Dates(false);
            Finish("TRANSFER INTERNAL REGISTER");
        }

        protected override void ShowReport()
        {
            Report.TIRegForm rf = new Report.TIRegForm();
            rf.TXTDATA(cmbLoc.Text, D1, D2);
            rf.Show();
        }
    }
}
