/*
 * Asks for a location and an item range, with no dates, and opens Report.MINMAXSTOCKFORM. The
 * controls come from the inherited ReportFilter helpers.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.MINMAXSTOCKFORM, minimum list (items at or under their minimum level).
    /// </summary>
    public class BelowReorder : ReportFilter
    {
        ComboBox cmbLoc, cmbFrmItem, cmbToItem;

        public BelowReorder()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmItem = Combo("FROM ITEM", ItemSql);
            cmbToItem = Combo("TO ITEM", ItemSql);
            Finish("BELOW REORDER REPORT");
        }

        protected override void ShowReport()
        {
            Report.MINMAXSTOCKFORM rf = new Report.MINMAXSTOCKFORM();
            // The last argument is fixed to "MIN". No dates were asked for, so D1 and D2 are not
            // passed.
            rf.DATA(cmbLoc.Text, cmbFrmItem.Text, cmbToItem.Text, session, firm, "MIN");
            rf.Show();
        }
    }
}
