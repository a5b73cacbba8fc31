/*
 * Takes a POS code, a day book head and a type, both drawn from the firm's distinct day book
 * entries, plus dates, and opens the day book viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.DayBookForm (an empty head or type lists them all).
    /// </summary>
    public class DayBook : ReportFilter
    {
        ComboBox cmbPOS, cmbHead, cmbType;

        public DayBook()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbHead = Combo("HEAD", "select distinct DayBook_Head from APOS_DayBook_Management where Firm=@Firm");
            cmbType = Combo("TYPE", "select distinct DayBook_Type from APOS_DayBook_Management where Firm=@Firm");
            Dates(false);
            Finish("DAY BOOK REPORT");
        }

        protected override void ShowReport()
        {
            Report.DayBookForm rf = new Report.DayBookForm();
            // The head and type go in as combo controls, the POS code as text, and the final "Y"
            // is a fixed argument from this screen.
            rf.DATEDATA(D1, D2, cmbHead, cmbType, cmbPOS.Text, session, firm, "Y");
            rf.Show();
        }
    }
}
