/*
 * Collects location, purchase type (PE or PNE) and dates. It sends "IDW" when the first, default
 * radio is checked and "EDW" for the second.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.PurchaseForm.
    /// </summary>
    public class Purchase : ReportFilter
    {
        ComboBox cmbLoc, cmbPurType;
        RadioButton[] rbtnBy;

        public Purchase()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnBy = Radios("Invoice Date", "Entry Date");
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbPurType = Choice("PURCHASE TYPE", "PE", "PNE");
            Dates(false);
            Finish("PURCHASE REPORT");
        }

        protected override void ShowReport()
        {
            Report.PurchaseForm rf = new Report.PurchaseForm();
            rf.DATA(cmbLoc.Text, D1, D2, cmbPurType, rbtnBy[0].Checked ? "IDW" : "EDW", session, firm);
            rf.Show();
        }
    }
}
