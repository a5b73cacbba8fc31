/*
 * Collects a location, an item range with F1 lookups and dates for the transfer receipt history.
 * Lookups return through PassFCode and PassTCode, which keep only the code. The viewer gets the
 * three combo boxes themselves with D1, D2, session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.TransferReceiptHistoryForm.
    /// </summary>
    public class TransferReceiptHistory : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbFrmCode, cmbToCode;

        public TransferReceiptHistory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbToCode = Combo("TO ITEM (F1)", ItemSql);
            Dates(false);
            OnF1(cmbFrmCode, () => Help(new ListofUser(this), "Help TR From Item Code", cmbLoc));
            OnF1(cmbToCode, () => Help(new ListofUser(this), "Help TR To Item Code", cmbLoc));
            Finish("TRANSFER RECEIPT HISTORY");
        }

        public void PassFCode(string id, string nm) { cmbFrmCode.Text = id; }
        public void PassTCode(string id, string nm) { cmbToCode.Text = id; }

        protected override void ShowReport()
        {
            Report.TransferReceiptHistoryForm rf = new Report.TransferReceiptHistoryForm();
            rf.DATA(cmbLoc, D1, D2, cmbFrmCode, cmbToCode, session, firm);
            rf.Show();
        }
    }
}
