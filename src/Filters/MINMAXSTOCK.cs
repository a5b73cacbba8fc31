/*
 * Collects a location, an item range with F1 lookups and a Minimum/Maximum choice, with no dates.
 * It then opens the min/max stock viewer with the text values.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.MINMAXSTOCKFORM.
    /// </summary>
    public class MINMAXSTOCK : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbFrmItem, cmbToItem;
        RadioButton[] rbtnType;

        public MINMAXSTOCK()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnType = Radios("Minimum", "Maximum");
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmItem = Combo("FROM ITEM (F1)", ItemSql);
            cmbToItem = Combo("TO ITEM (F1)", ItemSql);
            OnF1(cmbFrmItem, () => Help(new ListofUser(this), "Item Code From MM Stock", cmbLoc));
            OnF1(cmbToItem, () => Help(new ListofUser(this), "Item Code To MM Stock", cmbLoc));
            Finish("MIN/MAX STOCK REPORT");
        }

        public void PassValue1(string id, string nm) { cmbFrmItem.Text = id; }
        public void PassValue2(string id, string nm) { cmbToItem.Text = id; }

        protected override void ShowReport()
        {
            Report.MINMAXSTOCKFORM rf = new Report.MINMAXSTOCKFORM();
            // The first radio, checked by default, sends "MIN"; the other sends "MAX".
            rf.DATA(cmbLoc.Text, cmbFrmItem.Text, cmbToItem.Text, session, firm, rbtnType[0].Checked ? "MIN" : "MAX");
            rf.Show();
        }
    }
}
