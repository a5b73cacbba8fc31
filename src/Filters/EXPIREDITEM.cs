/*
 * Takes a location, an item range and dates and passes their text to the expired item viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.EXPIREDITEMFORM.
    /// </summary>
    public class EXPIREDITEM : ReportFilter
    {
        ComboBox cmbLoc, cmbFrmCode, cmbToCode;

        public EXPIREDITEM()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmCode = Combo("FROM ITEM", ItemSql);
            cmbToCode = Combo("TO ITEM", ItemSql);
            Dates(false);
            Finish("EXPIRED ITEM REPORT");
        }

        protected override void ShowReport()
        {
            Report.EXPIREDITEMFORM rf = new Report.EXPIREDITEMFORM();
            // Item codes go as the box text, so a blank box reaches DATA as an empty string.
            rf.DATA(cmbLoc.Text, cmbFrmCode.Text, cmbToCode.Text, D1, D2, session, firm);
            rf.Show();
        }
    }
}
