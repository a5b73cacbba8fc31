/*
 * Collects location, a supplier code range (typed or filled by F1 lookups), purchase type and
 * dates. The Detailed/Summary radio picks either the detailed supplier-wise viewer or the summary
 * viewer, which both get identical arguments.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.PurSupplierWiseForm (detailed) and Report.PurSWSummForm (summary).
    /// </summary>
    public class PurchaseSupplier : ReportFilter
    {
        ComboBox cmbLoc, cmbPurType;
        public TextBox txtFSCode, txtTSCode;
        RadioButton[] rbtnShow;

        public PurchaseSupplier()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnShow = Radios("Detailed", "Summary");
            cmbLoc = Combo("LOCATION", LocSql, true);
            txtFSCode = Entry("FROM SUPP (F1)");
            txtTSCode = Entry("TO SUPP (F1)");
            cmbPurType = Choice("PURCHASE TYPE", "PE", "PNE");
            Dates(false);
            OnF1(txtFSCode, () => Help(new ListofUser(this), "Help on From Supplier Code", cmbLoc));
            OnF1(txtTSCode, () => Help(new ListofUser(this), "Help on To Supplier Code", cmbLoc));
            Finish("PURCHASE SUPPLIER REPORT");
        }

        /// <summary>
        /// Each takes only the lookup's code; the name is ignored.
        /// </summary>
        public void PassValue1(string id, string nm) { txtFSCode.Text = id; }
        public void PassValue2(string id, string nm) { txtTSCode.Text = id; }

        protected override void ShowReport()
        {
            // Detailed is the first radio and checked by default; any other state opens the
            // summary viewer.
            if (rbtnShow[0].Checked)
            {
                Report.PurSupplierWiseForm rf = new Report.PurSupplierWiseForm();
                rf.PSW_DATA(cmbLoc.Text, txtFSCode.Text, txtTSCode.Text, D1, D2, cmbPurType, session, firm);
                rf.Show();
            }
            else
            {
                Report.PurSWSummForm rp = new Report.PurSWSummForm();
                rp.PSW_DATA(cmbLoc.Text, txtFSCode.Text, txtTSCode.Text, D1, D2, cmbPurType, session, firm);
                rp.Show();
            }
        }
    }
}
