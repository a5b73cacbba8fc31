/*
 * Gathers a location, an item code range, a purchase type limited to PE or PNE, and a date range.
 * The controls themselves, not their text, go to the purchase viewer with session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemWisePurchaseEntryForm.
    /// </summary>
    public class ItemWisePurchaseEntry : ReportFilter
    {
        ComboBox cmbLoc, cmbFrmCode, cmbToCode, cmbPurType;

        public ItemWisePurchaseEntry()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmCode = Combo("FROM ITEM", ItemSql);
            cmbToCode = Combo("TO ITEM", ItemSql);
            cmbPurType = Choice("PURCHASE TYPE", "PE", "PNE");
            Dates(false);
            Finish("ITEM WISE PURCHASE REPORT");
        }

        protected override void ShowReport()
        {
            Report.ItemWisePurchaseEntryForm rf = new Report.ItemWisePurchaseEntryForm();
            rf.DATA(cmbLoc, cmbFrmCode, cmbToCode, D1, D2, cmbPurType, session, firm);
            rf.Show();
        }
    }
}
