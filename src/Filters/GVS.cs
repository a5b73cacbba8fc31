/*
 * Offers a POS code and a from/to group range over the same group query, and passes those combo
 * boxes and the dates to the group summary viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.GVSForm.
    /// </summary>
    public class GVS : ReportFilter
    {
        ComboBox cmbPOS, cmbFGroup, cmbTGroup;

        public GVS()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFGroup = Combo("FROM GROUP", GroupSql);
            cmbTGroup = Combo("TO GROUP", GroupSql);
            Dates(false);
            Finish("GROUP VAT/SAT SUMMARY");
        }

        protected override void ShowReport()
        {
            Report.GVSForm rf = new Report.GVSForm();
            rf.DATA(cmbPOS, cmbFGroup, cmbTGroup, D1, D2, session, firm);
            rf.Show();
        }
    }
}
