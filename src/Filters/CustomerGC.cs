/*
 * Picks a detailed or summary view and a group or category type. The GROUP/CATEGORY list is
 * refilled from the matching query on load and whenever the type changes. The remaining boxes, the
 * dates and the type word then go to one of two viewers.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CustomerGroupForm (detailed) and Report.CustomerSummaryForm (summary).
    /// </summary>
    public class CustomerGC : ReportFilter
    {
        ComboBox cmbPOS, cmbGC;
        public ComboBox cmbCustomer, cmbToCust;
        RadioButton[] rbtnShow, rbtnType;

        public CustomerGC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// cmbGC is created with no query, so FillGC supplies its items. One handler on the first
        /// type button is enough, because CheckedChanged also fires when that button loses its
        /// check.
        /// </summary>
        private void InitializeComponent()
        {
            rbtnShow = Radios("Detailed", "Summary");
            rbtnType = Radios("Group", "Category");
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbGC = Combo("GROUP/CATEGORY", null);
            cmbCustomer = Combo("FROM CUST (F1)", CustSql);
            cmbToCust = Combo("TO CUST (F1)", CustSql);
            Dates(false);
            rbtnType[0].CheckedChanged += (s, e) => FillGC();
            OnF1(cmbCustomer, () => Help(new ListofUser(this), "Cust Code Help For GC", cmbPOS));
            OnF1(cmbToCust, () => Help(new ListofUser(this), "Cust Code Help For ToGC", cmbPOS));
            Finish("CUSTOMER GROUP/CATEGORY REPORT");
        }

        /// <summary>
        /// PassValue fills the from-customer box and PassValue1 the to-customer box; the name
        /// argument is not used.
        /// </summary>
        public void PassValue(string id, string nm) { cmbCustomer.Text = id; }
        public void PassValue1(string id, string nm) { cmbToCust.Text = id; }
        /// <summary>
        /// Runs after the base load, so the list matches the starting type choice before the user
        /// changes anything.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillGC();
        }
        /// <summary>The group or category list; an empty choice reports them all.</summary>
        private void FillGC()
        {
            try
            {
                System.Data.DataTable t = new System.Data.DataTable();
                // Uses GroupSql when the first type button is checked and CatSql otherwise, runs
                // the query on con, and fills a fresh table.
                new System.Data.SqlClient.SqlDataAdapter(rbtnType[0].Checked ? GroupSql : CatSql, con).Fill(t);
                cmbGC.DataSource = t;
                // Shows the result's first column, whatever its name is.
                cmbGC.DisplayMember = t.Columns[0].ColumnName;
                // Leaves nothing selected after each refill, so a type switch never keeps a stale
                // pick from the other list.
                cmbGC.SelectedIndex = -1;
            }
            catch (Exception ee) { ee.ToString(); }
        }

        protected override void ShowReport()
        {
            // Example: with Category checked, tp becomes "Category", and either viewer receives
            // that word.
            string tp = rbtnType[0].Checked ? "Group" : "Category";
            if (rbtnShow[0].Checked)
            {
                Report.CustomerGroupForm rf = new Report.CustomerGroupForm();
                rf.GCData(cmbPOS, cmbGC, cmbCustomer, cmbToCust, D1, D2, tp, session, firm);
                rf.Show();
            }
            else
            {
                Report.CustomerSummaryForm rp = new Report.CustomerSummaryForm();
                rp.GCData(cmbPOS, cmbGC, cmbCustomer, cmbToCust, D1, D2, tp, session, firm);
                rp.Show();
            }
        }
    }
}
