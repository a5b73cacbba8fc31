/*
 * Takes an item range and a single date and opens the day stock viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.DayStockForm.
    /// </summary>
    public class DaysStock : ReportFilter
    {
        ComboBox cmbFrmCode, cmbToCode;
        DateTimePicker dtpDate;

        public DaysStock()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbFrmCode = Combo("FROM ITEM", ItemSql);
            cmbToCode = Combo("TO ITEM", ItemSql);
            dtpDate = Date("DATE");
            Finish("DAY STOCK REPORT");
        }

        protected override void ShowReport()
        {
            Report.DayStockForm rf = new Report.DayStockForm();
            // Sends the date as the picker's display text, a string, together with rdate, which
            // this class does not set.
            rf.FTDData(cmbFrmCode.Text, cmbToCode.Text, dtpDate.Text, rdate);
            rf.Show();
        }
    }
}
