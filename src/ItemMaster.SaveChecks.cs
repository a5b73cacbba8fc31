/*
 * Checks the item form when Save is clicked, in a fixed order: item code, description, group,
 * category, main and alternate units, conversion, HSN, then rate against MRP and purchase cost.
 * The first failing check puts a tooltip or message box on the offending control, focuses it and
 * returns, so later checks never run. Settings held in fields such as hsnmandatory, amrpprice,
 * bcprice and otrate are compared as exact strings like "True" or "Y". Once everything passes, the
 * click either opens a rate window or calls MandatoryAll.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;

namespace POS
{
    public partial class ItemMaster
    {
        #region Button Event Trigger
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The pattern is rebuilt on every click from hsnlen, so a changed setting takes effect
            // at once; hsnlen "8" gives ^\d{8}$, which matches exactly eight digits.
            rhsnlen = new System.Text.RegularExpressions.Regex(@"^\d{" + this.hsnlen + @"}$");
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Item Code", txtICode);
                txtICode.Focus();
                return;
            }
            else
            {
                // Both values are parsed with Convert.ToInt32; with itemcode "120", codes up to
                // 120 pass and 121 is rejected.
                if(Convert.ToInt32(txtICode.Text.Trim()) > Convert.ToInt32(itemcode))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("You can't enter Item Code bigger than Current Code", txtICode);
                    txtICode.Focus();
                    return;
                }
            }
            if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Description", txtDescription);
                txtDescription.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbIGroup.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Group", cmbIGroup);
                cmbIGroup.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbICategory.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Category", cmbICategory);
                cmbICategory.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbUOM.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Main Unit of Measurement", cmbUOM);
                cmbUOM.Focus();
                return;
            }
            // The alternate-unit checks apply only while chkAltUnit is ticked; otherwise the
            // alternate unit and conversion boxes are ignored.
            if (chkAltUnit.Checked == true && string.IsNullOrEmpty(cmbAlterUOM.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Alternate Unit of Measurement", cmbAlterUOM);
                cmbAlterUOM.Focus();
                return;
            }
            if (chkAltUnit.Checked == true && string.IsNullOrEmpty(txtConversion.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Conversion unit shouldn't empty", txtConversion);
                txtConversion.Focus();
                return;
            }
            if (chkAltUnit.Checked == true && !string.IsNullOrEmpty(txtConversion.Text.Trim()))
            {
                // The conversion must be strictly positive, so 0.5 passes and 0 or -1 is rejected.
                if(Convert.ToDouble(txtConversion.Text.Trim()) <= 0)
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Conversion unit shouldn't less than or equal to zero", txtConversion);
                    txtConversion.Focus();
                    return;
                }
            }
            // This is an ordinal, case-sensitive text comparison of the two combo box texts after
            // trimming.
            if (chkAltUnit.Checked == true && cmbUOM.Text.Trim().Equals(cmbAlterUOM.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Both unit can't be same", cmbAlterUOM);
                cmbAlterUOM.Focus();
                return;
            }
            // HSN is required only when hsnmandatory is exactly "True".
            if (string.IsNullOrEmpty(txtHSN.Text.Trim()) && hsnmandatory.Equals("True"))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("HSN Shouldn't Empty", txtHSN);
                txtHSN.Focus();
                return;
            }
            // When hsnlencmp is "Y", an empty HSN also fails, because the pattern needs hsnlen
            // digits, even where HSN is otherwise optional.
            if (hsnlencmp.Equals("Y") && !rhsnlen.IsMatch(txtHSN.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Enter " + hsnlen +" digit HSN No.", txtHSN);
                txtHSN.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                // With amrpprice "True", a rate of 105 against an MRP of 100 is rejected; txtRate
                // is parsed only when MRP is filled.
                if(amrpprice== "True" && Convert.ToDouble(txtRate.Text.Trim()) > Convert.ToDouble(txtMRP.Text.Trim()))
                {
                    MessageBox.Show("Item Rate should not be above than MRP", "Rate Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtMRP.Focus();
                    txtMRP.Select(0, txtMRP.Text.Trim().Length);
                    return;
                }
            }
            if (!string.IsNullOrEmpty(txtLPCost.Text.Trim()))
            {
                // With bcprice "True", a rate of 90 against a purchase cost of 95 is rejected.
                if (bcprice == "True" && Convert.ToDouble(txtRate.Text.Trim()) < Convert.ToDouble(txtLPCost.Text.Trim()))
                {
                    MessageBox.Show("Item Rate should not be less than purchase cost", "Rate Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRate.Focus();
                    txtRate.Select(0, txtRate.Text.Trim().Length);
                    return;
                }
            }
            if (otrate=="True")
            {
                string Action = "IM";
                PLATFORMITEMRATE objItem_Master = new PLATFORMITEMRATE(this);
                // The action code and form controls are handed to ODDATA through the delegate
                // before Show, so the window already holds them when it appears.
                new delPASSOD(objItem_Master.ODDATA).Invoke(Action, txtICode, txtDescription, cmbPOS, session, firm);
                // Setting Owner keeps the rate window above this form and minimises it along with
                // it.
                objItem_Master.Owner = this;
                objItem_Master.Show();
            }
            else
            {
                // MandatoryAll is reached here only when otrate is not "True" and every check
                // above has passed.
                MandatoryAll();
            }
        }
        #endregion
    }
}
