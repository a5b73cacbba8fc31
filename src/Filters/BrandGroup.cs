/*
 * Builds a POS, group and brand filter with dates, and hands the combo boxes themselves, the
 * dates, Period, session and firm to the brand/group viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.BrandGroupForm.
    /// </summary>
    public class BrandGroup : ReportFilter
    {
        ComboBox cmbPOS, cmbGroup, cmbBrand;

        public BrandGroup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbGroup = Combo("GROUP", GroupSql);
            cmbBrand = Combo("BRAND", BrandSql);
            Dates(true);
            Finish("BRAND/GROUP REPORT");
        }

        protected override void ShowReport()
        {
            // Group is checked first; if Need fails there, the || stops, brand is never checked
            // and no viewer opens.
            if (!Need(cmbGroup, "GROUP") || !Need(cmbBrand, "BRAND")) { return; }
            Report.BrandGroupForm rf = new Report.BrandGroupForm();
            rf.GETDATA(cmbPOS, cmbGroup, cmbBrand, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
