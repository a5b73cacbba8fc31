/*
 * Lists salesman names from AUTO_Employee in name order. Once one is chosen, it opens the viewer
 * of that salesman's customers.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SalesManCustomerForm (the customers of one salesman).
    /// </summary>
    public class SalesManCustomer : ReportFilter
    {
        ComboBox cmbEmp;

        public SalesManCustomer()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbEmp = Combo("SALESMAN", "select Employee_Name from AUTO_Employee order by Employee_Name");
            Finish("SALESMAN CUSTOMER REPORT");
        }

        protected override void ShowReport()
        {
            if (!Need(cmbEmp, "SALESMAN")) { return; }
            // The viewer takes a TextBox, so the chosen name is copied into a new one that is not
            // placed on the form.
            TextBox emp = new TextBox();
            emp.Text = cmbEmp.Text;
            Report.SalesManCustomerForm rf = new Report.SalesManCustomerForm();
            rf.EDATA(emp, firm, session);
            rf.Show();
        }
    }
}
