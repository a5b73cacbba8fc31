/*
 * Collects a POS code and an item range, with F1 lookups through ListofUser that use the POS combo
 * as context. It hands the three combo boxes themselves to the stock register viewer; no dates are
 * asked for.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.StockRegisterForm.
    /// </summary>
    public class StockRegister : ReportFilter
    {
        ComboBox cmbPOS;
        public ComboBox cmbfrmCode, cmbtoCode;

        public StockRegister()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbfrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbtoCode = Combo("TO ITEM (F1)", ItemSql);
            OnF1(cmbfrmCode, () => Help(new ListofUser(this), "From Code Help for Stock Register", cmbPOS));
            OnF1(cmbtoCode, () => Help(new ListofUser(this), "To Code Help for Stock Register", cmbPOS));
            Finish("STOCK REGISTER REPORT");
        }

        public void PassValue(string id, string nm) { cmbfrmCode.Text = id; }
        public void PassValue1(string id, string nm) { cmbtoCode.Text = id; }

        protected override void ShowReport()
        {
            Report.StockRegisterForm rf = new Report.StockRegisterForm();
            rf.FIDATA(cmbPOS, cmbfrmCode, cmbtoCode);
            rf.Show();
        }
    }
}
