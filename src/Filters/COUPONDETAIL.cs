/*
 * Turns a three-way radio choice and a date range into a short code for the coupon detail viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.COUPONDETAILFORM.
    /// </summary>
    public class COUPONDETAIL : ReportFilter
    {
        RadioButton[] rbtnBy;

        public COUPONDETAIL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnBy = Radios("All", "Used", "Unused");
            Dates(false);
            Finish("COUPON REPORT");
        }

        protected override void ShowReport()
        {
            Report.COUPONDETAILFORM rf = new Report.COUPONDETAILFORM();
            // The first button sends "ALL" and the second sends "U". The third button, or no
            // checked button at all, falls through to "N".
            rf.DATA(rbtnBy[0].Checked ? "ALL" : rbtnBy[1].Checked ? "U" : "N", D1, D2, session, firm);
            rf.Show();
        }
    }
}
