/*
 * Resets the billing screen for a new bill and handles the events that depend on that reset:
 * switching order type, the auto-save timer, the blinking alert, splitting the bill date, MRP
 * lookup and the key filters on several fields. getClear blanks the controls and the shared bill
 * state, reloads invoice type, consignee series, default customer and default settlement mode,
 * then refreshes the displays. Changing the MRP text runs a stored procedure on iconn that fills
 * quantity on hand, rate and costs. It then always calls COUNTMRPQOH, which subtracts quantities
 * already billed in dgvBILL for the same code and MRP. The shared fields da and ds are overwritten
 * by each query that uses them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Brings the form back to an empty bill; toolStripNew_Click calls it. Any exception is
        /// shown in a message box, and the finally block closes con whether or not the
        /// settlement-mode query ran.
        /// </summary>
        private void getClear()
        {
            try
            {
                // The DataSource is set to null before Rows.Clear because a data-bound
                // DataGridView throws InvalidOperationException when its rows are cleared
                // directly.
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                txtBillNo.Text = "";
                txtDiscount.Text = "";
                txtSTotal.Text = "";
                txtVAT.Text = "";
                txtNAmount.Text = "";
                txtCode.Text = "";
                txtSP.Text = "";

                txtTaxAmt.Text = "";
                txtCess.Text = "";
                txtDescription.Text = "";
                txtRate.Text = "";
                txtDisc.Text = "";
                cmbCity.Text = "";
                txtFreight.Text = "";
                txtPF.Text = "";
                txtInsurance.Text = "";
                numericUpDown1.Value = 1;
                txtCode.Text = "";
                // The line serial number restarts at 1 and the balance, all-discount and
                // amount-discount fields restart at "0", so later arithmetic on them gets a number
                // rather than an empty string.
                txtSNo.Text = "1";
                txtTAmt.Text = "";
                txtBalAmt.Text = "0";
                txtTQuantity.Text = "";
                txtAllDiscount.Text = "0";
                txtAmountDisc.Text = "0";
                txtCode.Enabled = true;
                pbItemHelp.Enabled = true;
                // Shared state used while a bill is built (key mode, point and discount values,
                // commission, cheque and bank details, hold number) goes back to neutral values so
                // nothing carries over into the next bill.
                presskey = "N";
                calpointamt = 0.00;
                damt = "0";
                pdiscount = "0.00";
                lesspoint = "0.00";
            
                calpoint = 0;
                totalpoint = "0.00";
                calpoint = 0;
                totamt = 0;
                currpoint = 0;
                refcurrpoint = 0;
                refcalpoint = 0;
                set = "";
                txtCustName.Text = "";


                txtGSTINNO.Text = "";
                txtEMAILID.Text = "";
                rtbShippingAddress.Text = "";
                txtCard.Text = "";
                lblCreditLimit.Text = "";
                lblLastBillDate.Text = "";
                lblBillAmt.Text = "";
                lblReceiptAmt.Text = "";
                lblBalanceAmt.Text = "";
                txtCNNO.Text = "";
                lblCardValue.Text = "0";
                lblCardPoint.Text = "0";
                lblMemType.Text = "";
                // Both the state-type combo and consstatetype go back to "INTRA", and the
                // consignee fields are emptied with the consignee radio reset to N.
                cmbSTTYPE.Text = "INTRA";
                consset = "";
                txtConsCustName.Text = "";
                txtConsGstIn.Text = "";
                txtConsEmailId.Text = "";
                consstatetype = "INTRA";
                chkActConsignee.Checked = false;
                txtConsMobNo.Text = "";
                rbtnConsN.Checked = true;
                txtAdvAmt.Text = "0.00";
                txtBalAmount.Text = "0.00";
                txtGAMT.Text = "";
                mstval = "0";
                commper = "0";
                commamt = "0.00";
                chequeno = "";
                transactionno = "";
                chqbankname = "";
                banknm = "";
                paymentdue = "N";
                buyerorderno = "";
                holdno = "";
                refpad = "0";
                txtCOUCODE.Text = "";

                // The advance and balance labels and boxes are hidden; only the O-Order and
                // E-Estimate paths of cmbOType_TextChanged leave their visibility untouched.
                label52.Visible = false;
                label53.Visible = false;
                txtAdvAmt.Visible = false;
                txtBalAmount.Visible = false;
                txtContactNo.Text = "";
                txtPoint.Text = "";
                txtDPoint.Text = "";
                txtRemark.Text = "";
                chkMSMode.Checked = false;
                rbtnFixed.Checked = false;
                rbtnpercent.Checked = false;
                PRODUCTPIC.Image = null;
                getbilltype = "Unhold";
                // If this changes the combo's text, cmbOType_TextChanged runs its M-Customer
                // branch, which sets type to "B-Bill" and clears the grid and totals a second
                // time.
                cmbOType.Text = "M-Customer";
                chkRCM.Checked = false;
                ceLearningToggleTax.IsOn = false;
                txtSGST.Text = "";
                txtCGST.Text = "";
                txtIGST.Text = "";
                grpTAX.Visible = false;
                chkRefPoint.Checked = false;
                chkPaymentQR.Checked = false;
                refpccode = "";
                refpmemcard = "";

                // chkCalPoint is only ever checked here, when calpntaa is "Y"; otherwise it keeps
                // whatever state it already had.
                if (calpntaa == "Y")
                {
                    chkCalPoint.Checked = true;
                }
                BINDINVOICETYPE();

                GETCONSCUSTSERIES();
                GETDEFAULTCUST();
                // Parameterised read of the default settlement mode for this POS code and firm.
                // Only the first row is used, and when no row comes back cmbSMode keeps its
                // current text.
                string query12 = "select Default_SettlementMode from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(query12, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbSMode.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Default_SettlementMode"].ToString();
                }

                groupBox1.Visible = false;
                dataGridView1.Visible = false;
                
                // The bill grid's row headers and first column are shown again, and the product
                // and employee lookup grids are unbound and hidden.
                dgvBILL.RowHeadersVisible = true;

                dgvBILL.Columns[0].Visible = true;
                dgvProductList.DataSource = null;
                dgvProductList.Visible = false;
                dgvILEmployeeList.DataSource = null;
                dgvILEmployeeList.Visible = false;
                dgvEmployeeList.DataSource = null;
                dgvEmployeeList.Visible = false;
                // Every bill action button starts disabled on a blank bill; focus goes to the item
                // code box after DISCCHECK runs.
                btnDBill.Enabled = false;
                btnBack.Enabled = false;
                btnODisc.Enabled = false;
                btnCDisc.Enabled = false;
                btnSaveBill.Enabled = false;
                DISCCHECK();
                txtCode.Focus();

                // The flags are compared as the strings "True". When pdactivate matches, CLEAR
                // runs before DISPLAY writes pdtext1 and pdtext2.
                if (pdactivate.Equals("True"))
                {
                    CLEAR();
                    DISPLAY(pdtext1, pdtext2);
                }
                // The customer display is refreshed only when both cdactivate and posscreendisplay
                // are "True".
                if (cdactivate.Equals("True") && posscreendisplay.Equals("True"))
                {
                    saleCustomerDisplay.LOADVALUE();
                    saleCustomerDisplay.LOADITEMLISTVALUE();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Clear Error 15498", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // SqlConnection.Close does nothing when the connection is already closed, so this
                // runs the same whether the fill succeeded or threw.
                con.Close();
            }
        }
        /// <summary>
        /// Acts only when ams is "True". With no bill number it just clears and focuses the item
        /// code. Otherwise it sets the interval to autotime seconds (autotime 5 gives 5000 ms) and
        /// clicks Save.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (ams == "True")
            {
                if (String.IsNullOrEmpty(txtBillNo.Text.Trim()))
                {
                    txtCode.Text = "";
                    txtCode.Focus();
                }
                else
                {
                    this.timer1.Interval = autotime * 1000;
                    this.timer1.Enabled = true;
                    this.timer1.Start();
                    txtCode.Text = "";
                    // The button is enabled first because Button.PerformClick raises no Click
                    // event on a disabled button.
                    btnSaveBill.Enabled = true;
                    btnSaveBill.PerformClick();
                }
            }
        }

        /// <summary>
        /// timer2 and timer3 take turns hiding and showing toolStripAlert every 3 seconds so the
        /// alert blinks. Each tick removes its partner's handler before adding it again with +=,
        /// so only one handler stays attached to each timer.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each timer stops itself so that only its partner drives the next step, giving a
            // steady 3-second on, 3-second off cycle.
            timer2.Stop();
            toolStripAlert.Visible = false;
            timer3.Interval = 3000;
            timer3.Tick -= new EventHandler(timer3_Tick);
            timer3.Tick += new EventHandler(timer3_Tick);
            timer3.Start();
            // DoEvents processes pending window messages so the visibility change is painted at
            // once.
            Application.DoEvents();
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Stop();
            toolStripAlert.Visible = true;
            timer2.Interval = 3000;
            timer2.Tick -= new EventHandler(timer2_Tick);
            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Start();
            Application.DoEvents();
        }
        /// <summary>
        /// Any key typed into the email box hides the tooltip shown over it.
        /// </summary>
        private void txtEMAILID_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtEMAILID);
        }

        /// <summary>
        /// When disctype is "Fixed", the Delete key is marked handled so it cannot clear the
        /// discount; in every other case it passes through.
        /// </summary>
        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (disctype == "Fixed")
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        
        /// <summary>
        /// Every typed character is swallowed, so the title can only be chosen from the list.
        /// </summary>
        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Closes the form only when the user answers OK; Cancel leaves it open.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            getClear();
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(txtCustomer);
        }

        /// <summary>
        /// Passes the POS code, session and firm to HOLDBILL through its delegate before showing
        /// it. Setting Owner keeps that window above this form.
        /// </summary>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            HOLDBILL hb = new HOLDBILL(this);
            delPassHold del = hb.DATA;
            del(getposcode, session, firm);
            hb.Owner = this;
            hb.Show();
        }

        /// <summary>
        /// Matches the combo text exactly against four order types; any other text does nothing.
        /// Each branch sets getbilltype to "Unhold" and clears the grid, bill number and totals.
        /// O-Order and E-Estimate set type "B", store oetype and open OrderBookingNo with the POS
        /// combo, session, firm, defloc and oetype. C-Complimentary also uses "B" and M-Customer
        /// uses "B-Bill"; both blank and hide the advance and balance fields.
        /// </summary>
        private void cmbOType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbOType.Text == "O-Order")
                {
                    type = "B";
                    oetype = "O-Order";
                    getbilltype = "Unhold";
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();
                    txtCode.Text = "";
                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtDiscount.Text = "";
                    txtTaxAmt.Text = "";
                    txtVAT.Text = "";
                    txtCess.Text = "";
                    txtNAmount.Text = "";
                    txtSNo.Text = "1";
                    txtPF.Text = "";
                    txtInsurance.Text = "";
                    txtTQuantity.Text = "";
                    // The O-Order and E-Estimate paths bind different delegate types, delPassPOS
                    // and delPassEstimate, to the same POSDATA method.
                    OrderBookingNo open = new OrderBookingNo(this);
                    delPassPOS del = open.POSDATA;
                    del(cmbPOS, session, firm,defloc,oetype);
                    open.Owner = this;
                    open.Show();
                }
                
                if (cmbOType.Text == "E-Estimate")
                {
                    type = "B";
                    oetype = "E-Estimate";
                    getbilltype = "Unhold";
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();
                    txtCode.Text = "";
                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtDiscount.Text = "";
                    txtTaxAmt.Text = "";
                    txtVAT.Text = "";
                    txtCess.Text = "";
                    txtNAmount.Text = "";
                    txtSNo.Text = "1";
                    txtTQuantity.Text = "";
                    txtPF.Text = "";
                    txtInsurance.Text = "";
                    OrderBookingNo open = new OrderBookingNo(this);
                    delPassEstimate del = open.POSDATA;
                    del(cmbPOS, session, firm, defloc, oetype);
                    open.Owner = this;
                    open.Show();
                }
                if (cmbOType.Text == "C-Complimentary")
                {
                    type = "B";
                    getbilltype = "Unhold";                    
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();
                    txtCode.Text = "";
                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtDiscount.Text = "";
                    txtTaxAmt.Text = "";
                    txtVAT.Text = "";
                    txtCess.Text = "";
                    txtNAmount.Text = "";
                    txtAdvAmt.Text = "";
                    txtBalAmount.Text = "";
                    txtSNo.Text = "1";
                    txtTQuantity.Text = "";
                    txtPF.Text = "";
                    txtInsurance.Text = "";
                    label52.Visible = false;
                    label53.Visible = false;
                    txtAdvAmt.Visible = false;
                    txtBalAmount.Visible = false;
                }
                if (cmbOType.Text == "M-Customer")
                {
                    type = "B-Bill";
                    getbilltype = "Unhold";
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();
                    txtCode.Text = "";
                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtDiscount.Text = "";
                    txtTaxAmt.Text = "";
                    txtVAT.Text = "";
                    txtCess.Text = "";
                    txtNAmount.Text = "";
                    txtAdvAmt.Text = "";
                    txtBalAmount.Text = "";
                    txtSNo.Text = "1";
                    txtTQuantity.Text = "";
                    txtPF.Text = "";
                    txtInsurance.Text = "";
                    label52.Visible = false;
                    label53.Visible = false;
                    txtAdvAmt.Visible = false;
                    txtBalAmount.Visible = false;
                }
                
            }
            catch (Exception se) 
            {
                // The exception text is discarded, and the user sees only the fixed message and
                // code.
                se.ToString();
                MessageBox.Show("RunTime Change Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// All typed characters are swallowed, so the balance amount changes only through code.
        /// </summary>
        private void txtBalAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same as the balance box: the advance amount accepts no typed input.
        /// </summary>
        private void txtAdvAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens the sale report for a single day: the bill date is passed as both the from and to
        /// date, with the POS code and the sale type "WOC" given in two argument positions.
        /// </summary>
        private void btnSaleReport_Click(object sender, EventArgs e)
        {
            String saletype = "WOC";
            date1 = date;
            pcode = getposcode;
            tdate = date;
            Report.SaleReportForm op = new Report.SaleReportForm();
            delPassDataSale del = op.PDData;
            del(date1, pcode, tdate, saletype, session, firm, saletype);
            op.Show();
        }
        /// <summary>
        /// Opens the item import window, identifying the caller as "POS Billing" together with
        /// session and firm.
        /// </summary>
        private void toolStripImport_Click(object sender, EventArgs e)
        {
            ImportItemPartNo open = new ImportItemPartNo(this);
            delpassdataitem del = open.DATA;
            del("POS Billing", session, firm);
            open.Owner = this;
            open.Show();
        }

        /// <summary>
        /// Splits the date control's text into day, month and year by taking digit runs in order.
        /// For "1/2/3": day takes the first run "1"; mon is "/2" and month "2"; match3 gives
        /// "/2/3", pub2 "2/3", pub3 "/3" and year "3". The split works only when the parts are
        /// separated by "/"; with another separator mon and year come out empty.
        /// </summary>
        private void dateBill_ValueChanged(object sender, EventArgs e)
        {
            date = dateBill.Text;
            Regex regex = new Regex(@"(\d+)");
            Match match = regex.Match(date);
            day = match.Value;
            Regex regex1 = new Regex(@"[/](\d+)");
            Match match1 = regex1.Match(date);
            mon = match1.Value;
            Regex regex2 = new Regex(@"(\d+)");
            Match match2 = regex2.Match(mon);
            month = match2.Value;
            Regex regex3 = new Regex(@"[/](\d+)[/](\d+)");
            Match match3 = regex3.Match(date);
            string pub1 = match3.Value;
            Regex regex4 = new Regex(@"(\d+)[/](\d+)");
            Match match4 = regex4.Match(pub1);
            string pub2 = match4.Value;
            Regex regex5 = new Regex(@"[/](\d+)");
            Match match5 = regex5.Match(pub2);
            string pub3 = match5.Value;
            Regex regex6 = new Regex(@"(\d+)");
            Match match6 = regex6.Match(pub3);
            year = match6.Value;
        }
        private void txtMRP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs ICMRPCHANGEDMRPINFO with action PBMRPINFO for the current item code, MRP,
                // POS code, location and firm, also passing getlpcost and the purchase GST label
                // text.
                cmdMRPINFO = new SqlCommand("ICMRPCHANGEDMRPINFO", iconn);
                cmdMRPINFO.CommandType = CommandType.StoredProcedure;
                cmdMRPINFO.Parameters.AddWithValue("@Action", "PBMRPINFO");
                cmdMRPINFO.Parameters.AddWithValue("@GETLPCOST", getlpcost);
                cmdMRPINFO.Parameters.AddWithValue("@PURCHASETAX", lblPurGST.Text);
                cmdMRPINFO.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                cmdMRPINFO.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmdMRPINFO.Parameters.AddWithValue("@POS_Code", getposcode);
                cmdMRPINFO.Parameters.AddWithValue("@Location", defloc);
                cmdMRPINFO.Parameters.AddWithValue("@Firm", firm);
                // The seven outputs are all varchar, so each result is read back with ToString.
                // @result carries an error text, and it is empty when the lookup succeeded.
                cmdMRPINFO.Parameters.Add("@GETQOH", SqlDbType.VarChar, 20);
                cmdMRPINFO.Parameters.Add("@GETFREEQTY", SqlDbType.VarChar, 20);
                cmdMRPINFO.Parameters.Add("@GETPURCHASECOST", SqlDbType.VarChar, 20);
                cmdMRPINFO.Parameters.Add("@GETPURCHASECOSTLP", SqlDbType.VarChar, 20);
                cmdMRPINFO.Parameters.Add("@GETEXPIRYDATE", SqlDbType.VarChar, 20);
                cmdMRPINFO.Parameters.Add("@GETRATEF", SqlDbType.VarChar, 20);
                cmdMRPINFO.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmdMRPINFO.Parameters["@GETQOH"].Direction = ParameterDirection.Output;
                cmdMRPINFO.Parameters["@GETFREEQTY"].Direction = ParameterDirection.Output;
                cmdMRPINFO.Parameters["@GETPURCHASECOST"].Direction = ParameterDirection.Output;
                cmdMRPINFO.Parameters["@GETPURCHASECOSTLP"].Direction = ParameterDirection.Output;
                cmdMRPINFO.Parameters["@GETEXPIRYDATE"].Direction = ParameterDirection.Output;
                cmdMRPINFO.Parameters["@GETRATEF"].Direction = ParameterDirection.Output;
                cmdMRPINFO.Parameters["@result"].Direction = ParameterDirection.Output;
                iconn.Open();
                cmdMRPINFO.ExecuteNonQuery();
                iconn.Close();
                // An empty @result takes the success path. A DBNull result also converts to "" and
                // counts as success. Any other text zeroes quantity, costs and rate, blanks the
                // rate and sets the expiry to tomorrow.
                if (String.IsNullOrEmpty(cmdMRPINFO.Parameters["@result"].Value.ToString()))
                {
                    // With expire "Y" the procedure's expiry date is kept; otherwise tomorrow's
                    // date is used.
                    if (expire == "Y")
                    {
                        itemexpiry = cmdMRPINFO.Parameters["@GETEXPIRYDATE"].Value.ToString();
                    }
                    else
                    {
                        itemexpiry = DateTime.Parse(DateTime.Now.ToShortDateString()).AddDays(1).ToString();
                    }
                    txtQOH.Text = cmdMRPINFO.Parameters["@GETQOH"].Value.ToString();
                    lblCurrQOHMRP.Text = txtQOH.Text.Trim();
                    // In alternate-unit mode the label shows whole main units and converted
                    // alternate units. For example, QOH 2.5 with conversionunit 10 shows "2 uom /
                    // 25 alteruom".
                    if (imactaltuom == true)
                    {
                        mrpuom = Math.Floor(Convert.ToDouble(txtQOH.Text.Trim()));
                        mrpalteruom = Math.Round(Convert.ToDouble(txtQOH.Text.Trim()) * conversionunit);
                        lblCurrQOHMRP.Text = mrpuom + " " + uom + " / " + mrpalteruom + " " + alteruom;
                    }
                    // For the Sodexo settlement mode the rate is the MRP itself; for other modes
                    // it is the procedure's @GETRATEF.
                    if (cmbSMode.Text.Trim().Equals("Sodexo"))
                    {
                        txtRate.Text = txtMRP.Text.Trim();
                    }
                    else
                    {
                        txtRate.Text = cmdMRPINFO.Parameters["@GETRATEF"].Value.ToString();
                    }
                    lblPurCost.Text = cmdMRPINFO.Parameters["@GETPURCHASECOST"].Value.ToString();
                    lblLPurCost.Text = cmdMRPINFO.Parameters["@GETPURCHASECOSTLP"].Value.ToString();
                }
                else
                {
                    txtQOH.Text = "0";
                    lblCurrQOHMRP.Text = "0";
                    lblPurCost.Text = "0";
                    lblLPurCost.Text = "0";
                    txtRate.Text = "";
                    itemexpiry = DateTime.Now.AddDays(1).ToShortDateString();
                }
            }
            catch (SqlException ers)
            {
                MessageBox.Show(ers.Message, "ERROR 21167", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ERROR 21171", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // COUNTMRPQOH runs even after an error, so the label is recomputed from whatever
                // txtQOH holds at that point.
                COUNTMRPQOH();
                iconn.Close();
            }
        }
        /// <summary>
        /// Lowers the displayed stock for the current item code and MRP by what the bill grid
        /// already holds. It uses the grid columns 1 (code), 4 (MRP), 25 (must be "Billed"), 8
        /// (quantity), 49 (unit) and 51 (multiplier). Nothing happens for an empty item code, and
        /// any exception is swallowed, leaving the label unchanged.
        /// </summary>
        private void COUNTMRPQOH()
        {
            try
            {
                searchvalue = txtCode.Text.Trim();

                int roww = -1;
                double mrpcounty = 0, mrpqoh = 0, billeduomqty = 0, baltcostuom = 0, mrpfreeqty = 0;

                cquan = 0;
                if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    // Rows in uom add their quantity to billeduomqty and quantity × column 51 to
                    // baltcostuom. Rows in alteruom add their quantity to mrpfreeqty. If uom
                    // equals alteruom, one row feeds both totals.
                    if (imactaltuom == true)
                    {
                        foreach (DataGridViewRow row in dgvBILL.Rows)
                        {
                            if (row.Cells[1].FormattedValue.ToString().Equals(searchvalue) && row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim()) && row.Cells[25].FormattedValue.ToString().Equals("Billed") && row.Cells[49].FormattedValue.ToString().Equals(uom))
                            {
                                roww = row.Index;
                                billeduomqty = billeduomqty + Convert.ToDouble(dgvBILL[8, roww].FormattedValue.ToString());
                                baltcostuom = baltcostuom + (Convert.ToDouble(dgvBILL[8, roww].FormattedValue.ToString()) * Convert.ToDouble(dgvBILL[51, roww].FormattedValue));
                            }
                            if (row.Cells[1].FormattedValue.ToString().Equals(searchvalue) && row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim()) && row.Cells[25].FormattedValue.ToString().Equals("Billed") && row.Cells[49].FormattedValue.ToString().Equals(alteruom))
                            {
                                roww = row.Index;
                                mrpfreeqty = mrpfreeqty + Convert.ToDouble(dgvBILL[8, roww].FormattedValue.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Without alternate units, the column 8 quantity of every matching Billed
                        // row is summed into mrpcounty.
                        foreach (DataGridViewRow row in dgvBILL.Rows)
                        {
                            if (row.Cells[1].FormattedValue.ToString().Equals(searchvalue) && row.Cells[4].FormattedValue.ToString().Equals(txtMRP.Text.Trim()) && row.Cells[25].FormattedValue.ToString().Equals("Billed"))
                            {
                                roww = row.Index;
                                mrpcounty = mrpcounty + Convert.ToDouble(dgvBILL[8, roww].Value.ToString());

                            }

                        }
                    }
                    // A blank QOH counts as 0. In alternate-unit mode the values come from mrpuom
                    // and mrpalteruom, set by txtMRP_TextChanged.
                    if (String.IsNullOrEmpty(txtQOH.Text.Trim()))
                    {
                        mrpqoh = 0;
                    }
                    else if (imactaltuom == true)
                    {
                        mrpcuom = mrpuom;
                        mrpcalteruom = mrpalteruom;
                    }
                    else
                    {
                        mrpqoh = Convert.ToDouble(txtQOH.Text.Trim());
                    }

                    // roww stays -1 when no billed row matched, so the label shows the stock as
                    // fetched.
                    if (roww == -1)
                    {
                        if (imactaltuom == true)
                        {
                            lblCurrQOHMRP.Text = mrpuom + " " + uom + " / " + mrpalteruom + " " + alteruom;
                        }
                        else
                        {
                            lblCurrQOHMRP.Text = mrpqoh.ToString("0.00");
                        }
                    }
                    else
                    {
                        if (imactaltuom == true)
                        {
                            mrpcuom = Math.Floor((mrpuom * conversionunit - billeduomqty * conversionunit - mrpfreeqty) / conversionunit);//Current QOH=Medi QOH-billing pcs
                            mrpcalteruom = mrpalteruom - mrpfreeqty - baltcostuom;
                            if (mrpcalteruom % conversionunit == 0 || mrpcalteruom % conversionunit == 0)
                            {
                                // When the remaining alternate units divide evenly (for example
                                // 20), the main units are floor((2×10 - 1×10) / 10) = 1.
                                mrpcuom = Math.Floor((mrpuom * conversionunit - billeduomqty * conversionunit) / conversionunit);//Current QOH=Medi QOH-billing pcs
                            }
                            else
                            {
                                mrpcuom = Convert.ToDouble(Convert.ToInt32(mrpcalteruom) / Convert.ToInt32(conversionunit));
                            }

                            lblCurrQOHMRP.Text = mrpcuom + " " + uom + " / " + mrpcalteruom + " " + alteruom;
                        }
                        else
                        {
                            // Plain mode shows stock minus the quantity already billed, to two
                            // decimals. For example, QOH 10 with billed rows of 2 and 3 shows
                            // "5.00".
                            lblCurrQOHMRP.Text = (mrpqoh - Convert.ToDouble(mrpcounty)).ToString("0.00");
                        }
                    }
                }
            }
            catch(Exception er)
            {
                er.ToString();
            }
        }
        
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The MRP can be typed only when crate is "Y", and then only digits, control keys and
            // a single decimal point; otherwise every key is blocked.
            if (crate == "Y")
            {
                e.Handled = false;
                if (e.KeyChar == '.')
                {
                    if (txtMRP.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
                else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }
        
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Accepts digits, control keys and one decimal point; a second point is rejected by
        /// checking the current text.
        /// </summary>
        private void txtDPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDPoint.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When dsblpntedt is "Y", Delete and Backspace are marked handled. Together with the
        /// KeyPress filter below, this keeps the points box from being edited from the keyboard.
        /// </summary>
        private void txtPoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                if (dsblpntedt == "Y")
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// When dsblpntedt is "Y" every character is blocked; otherwise only digits, control keys
        /// and one decimal point are allowed.
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dsblpntedt == "Y")
            {
                e.Handled = true;
            }
            else
            {
                if (e.KeyChar == '.')
                {
                    if (txtPoint.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
                else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }
    }
}
