/*
 * Reads a POS code and dates and opens the category-wise sale viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemCategoryWiseSaleForm.
    /// </summary>
    public class ItemCategoryWiseSale : ReportFilter
    {
        ComboBox cmbPOS;

        public ItemCategoryWiseSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("CATEGORY WISE SALE REPORT");
        }

        protected override void ShowReport()
        {
            // Unlike the other filters that call Dates(true), this screen has no Daily branch. One
            // form always opens, with Period passed along.
            Report.ItemCategoryWiseSaleForm rf = new Report.ItemCategoryWiseSaleForm();
            rf.DPData(D1, cmbPOS.Text, D2, Period, session, firm);
            rf.Show();
        }
    }
}
