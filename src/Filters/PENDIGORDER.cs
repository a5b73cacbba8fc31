/*
 * Takes a free-text order number range and a date range. It opens the pending order viewer with
 * "OP" when the first radio is checked (the default) or "IP" for the second.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.PENDIGORDERFORM (pending orders, or their items).
    /// </summary>
    public class PENDIGORDER : ReportFilter
    {
        TextBox txtFOrder, txtTOrder;
        RadioButton[] rbtnBy;

        public PENDIGORDER()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnBy = Radios("Order", "Item");
            txtFOrder = Entry("FROM ORDER NO");
            txtTOrder = Entry("TO ORDER NO");
            Dates(false);
            Finish("PENDING ORDER REPORT");
        }

        protected override void ShowReport()
        {
            Report.PENDIGORDERFORM rf = new Report.PENDIGORDERFORM();
            rf.DATA(D1, D2, txtFOrder.Text, txtTOrder.Text, rbtnBy[0].Checked ? "OP" : "IP", session, firm);
            rf.Show();
        }
    }
}
