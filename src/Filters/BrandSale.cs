/*
 * Collects a POS code, a brand, and a rate drawn from the distinct rates on the firm's billing
 * rows, then opens the brand sale viewer with those combos and the dates.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.BrandSaleForm.
    /// </summary>
    public class BrandSale : ReportFilter
    {
        ComboBox cmbPOS, cmbBrand, cmbRate;

        public BrandSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbBrand = Combo("BRAND", BrandSql);
            cmbRate = Combo("RATE", "select distinct Rate from APOS_Billing where Firm=@Firm");
            Dates(true);
            Finish("BRAND/SALE REPORT");
        }

        protected override void ShowReport()
        {
            // Brand is checked before rate; a failed brand check returns at once without checking
            // rate or opening a form.
            if (!Need(cmbBrand, "BRAND") || !Need(cmbRate, "RATE")) { return; }
            Report.BrandSaleForm rf = new Report.BrandSaleForm();
            rf.GETDATA(cmbPOS, cmbBrand, cmbRate, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
