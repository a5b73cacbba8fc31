/*
 * Offers a publisher range drawn from the distinct alias names in purchase records, plus a date
 * range. The viewer receives firm before session.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.PUBLISHERFORM.
    /// </summary>
    public class PUBLISHER : ReportFilter
    {
        ComboBox cmbFPub, cmbTPub;

        public PUBLISHER()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbFPub = Combo("FROM PUBLISHER", "select distinct Alias_Name from APOS_PurchaseMaster order by Alias_Name");
            cmbTPub = Combo("TO PUBLISHER", "select distinct Alias_Name from APOS_PurchaseMaster order by Alias_Name");
            Dates(false);
            Finish("PUBLISHER WISE REPORT");
        }

        protected override void ShowReport()
        {
            Report.PUBLISHERFORM rf = new Report.PUBLISHERFORM();
            rf.DATA(D1, D2, cmbFPub.Text, cmbTPub.Text, firm, session);
            rf.Show();
        }
    }
}
