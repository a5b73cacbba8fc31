/*
 * Offers a POS code and a from/to category range built from the same category query, and passes
 * the combos, dates and Period to the category sale viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CategorySaleForm.
    /// </summary>
    public class CategorySale : ReportFilter
    {
        ComboBox cmbPOS, cmbFCat, cmbTCat;

        public CategorySale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFCat = Combo("FROM CATEGORY", CatSql);
            cmbTCat = Combo("TO CATEGORY", CatSql);
            Dates(true);
            Finish("CATEGORY/SALE REPORT");
        }

        protected override void ShowReport()
        {
            Report.CategorySaleForm rf = new Report.CategorySaleForm();
            rf.GETDATA(cmbPOS, cmbFCat, cmbTCat, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
