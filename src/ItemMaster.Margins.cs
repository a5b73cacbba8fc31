/*
 * Drives the price, cost and margin fields of the item master form. When MRP or POS changes, it
 * loads the stored rate rows from APOS_TempRate and APOS_Item_Master. It then recomputes the
 * landed purchase cost, the selling rate and two margin labels as fields change. The chain depends
 * on TextChanged events firing into each other: setting txtPCost runs PURLP, then MRPPUR, then
 * SPPUR, and setting txtRate runs SPPUR again. All handlers share the form-level con, da, cmd and
 * dataset fields, so each query replaces the previous adapter or command, and conv_photo expects
 * the caller to have built cmd already. Key handlers lock several combos to list selection, limit
 * numeric boxes to digits and one decimal point, and manage the product image and removal of extra
 * MRP rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.IO;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Reloads the stored rate row for the current item, MRP, POS, location and firm, then
        /// recomputes the selling rate and its margin. Writing txtPCost here fires
        /// txtPCost_TextChanged, so the landed cost and MRP margin are refreshed during the fill
        /// itself, before the final SPPUR call.
        /// </summary>
        void txtMRP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SQL;

                SQL = "select Rate_F,Rate_S,Rate_T,Opn_Bal,MRDDISC,MRD,PMRDDISC,PMRD,Expiry_Date,Pur_Cost,Pur_Tax,Pur_CostLP from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(SQL, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsALLRATE = new DataSet();
                // Fill opens the connection itself when it is closed, so no con.Open is needed
                // before it. The finally block still closes con so the connection is left closed
                // whichever path is taken.
                da.Fill(dsALLRATE, "APOS_TempRate");

                if (dsALLRATE.Tables["APOS_TempRate"].Rows.Count > 0)
                {
                    txtPCost.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Pur_Cost"].ToString();
                    cmbPurcTax.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Pur_Tax"].ToString();
                    // A stored MRDDISC of "P" selects the percent radio button, and any other
                    // value selects the amount radio button, so exactly one of the two ends up
                    // checked.
                    rbtnP.Checked = (dsALLRATE.Tables["APOS_TempRate"].Rows[0]["MRDDISC"].ToString().Equals("P")) ? true : false;
                    rbtnA.Checked = (dsALLRATE.Tables["APOS_TempRate"].Rows[0]["MRDDISC"].ToString().Equals("P")) ? false : true;
                    txtMRD.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["MRD"].ToString();
                    // The purchase discount mode is normalised to "P" or "A"; anything other than
                    // "P" becomes "A", which PURLP then treats as an absolute amount.
                    cmbPurDisc.Text = (dsALLRATE.Tables["APOS_TempRate"].Rows[0]["PMRDDISC"].ToString().Equals("P")) ? "P" : "A";
                    txtPMRD.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["PMRD"].ToString();
                    txtOpnBal.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Opn_Bal"].ToString();
                    txtRate.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Rate_F"].ToString();
                    txtSecondRate.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Rate_S"].ToString();
                    txtThirdRate.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Rate_T"].ToString();
                    // The expiry date is converted last in this block, so if the stored value
                    // cannot be converted, every earlier field is already filled when the general
                    // catch reports the error.
                    dateExpiry.Value = Convert.ToDateTime(dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Expiry_Date"]);
                }
                else
                {
                    // No stored row for this MRP: the cost, landed cost and opening balance drop
                    // to "0" and the second and third rates are blanked. txtRate and txtMRD keep
                    // whatever they held.
                    txtPCost.Text = "0";
                    txtLPCost.Text = "0";
                    txtOpnBal.Text = "0";
                    txtSecondRate.Text = "";
                    txtThirdRate.Text = "";
                }
                if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()))
                {
                    // Rate_F loaded above is replaced by the MRP less the MRD percent whenever
                    // both boxes have text, e.g. MRP 100 and MRD 10 give 100 - 100*10/100 =
                    // "90.00".
                    txtRate.Text = (Convert.ToDouble(txtMRP.Text.Trim()) - (Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtMRD.Text.Trim()) / 100)).ToString("0.00");
                }
                SPPUR();
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "ERROR 5457", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 5461", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Only forwards to MRPPUR, so the profit margin shown is the margin of MRP over landed
        /// cost.
        /// </summary>
        private void PROFITMARGIN()
        {
            MRPPUR();
        }

        private void MRPPUR()
        {
            try
            {
                if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
                {
                    lblMPPER.Text = "0";
                    lblMPAMT.Text = "0";
                }
                else if (string.IsNullOrEmpty(txtLPCost.Text.Trim()))
                {
                    lblMPPER.Text = "0";
                    lblMPAMT.Text = "0";
                }
                else
                {
                    lblMPAMT.Text = "Rs. " + (Convert.ToDouble(txtMRP.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())).ToString("0.00");
                    if (Convert.ToDouble(txtMRP.Text.Trim()) >= Convert.ToDouble(txtLPCost.Text.Trim()))
                    {
                        // A gain is taken as a share of MRP: MRP 100 and cost 80 give "Rs. 20.00"
                        // and (20/100)*100 = "20.00%". With MRP and cost both 0 this divides 0 by
                        // 0, which for double yields NaN rather than throwing.
                        lblMPPER.Text = (((Convert.ToDouble(txtMRP.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())) / Convert.ToDouble(txtMRP.Text.Trim())) * 100).ToString("0.00") + '%';
                    }
                    else
                    {
                        // A loss is taken as a share of the cost, with a leading minus sign: MRP
                        // 80 and cost 100 give (20/100)*100, shown as "-20.00%".
                        lblMPPER.Text = "-" + (((Convert.ToDouble(txtLPCost.Text.Trim()) - Convert.ToDouble(txtMRP.Text.Trim())) / Convert.ToDouble(txtLPCost.Text.Trim())) * 100).ToString("0.00") + '%';
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same calculation as MRPPUR but for the selling rate in txtRate against the landed cost,
        /// writing lblSPAMT and lblSPPER. A gain is divided by the rate and a loss by the cost.
        /// </summary>
        private void SPPUR()
        {
            try
            {
                if (string.IsNullOrEmpty(txtRate.Text.Trim()))
                {
                    lblSPPER.Text = "0";
                    lblSPAMT.Text = "0";
                }
                else if (string.IsNullOrEmpty(txtLPCost.Text.Trim()))
                {
                    lblSPPER.Text = "0";
                    lblSPAMT.Text = "0";
                }
                else
                {
                    lblSPAMT.Text = "Rs. " + (Convert.ToDouble(txtRate.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())).ToString("0.00");
                    if (Convert.ToDouble(txtRate.Text.Trim()) >= Convert.ToDouble(txtLPCost.Text.Trim()))
                    {
                        lblSPPER.Text = (((Convert.ToDouble(txtRate.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())) / Convert.ToDouble(txtRate.Text.Trim())) * 100).ToString("0.00") + '%';
                    }
                    else
                    {
                        lblSPPER.Text = "-" + (((Convert.ToDouble(txtLPCost.Text.Trim()) - Convert.ToDouble(txtRate.Text.Trim())) / Convert.ToDouble(txtLPCost.Text.Trim())) * 100).ToString("0.00") + '%';
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Derives the landed cost in txtLPCost from the purchase cost, the purchase discount
        /// (txtPMRD, percent when cmbPurDisc is "P", otherwise an amount) and the tax combo. The
        /// tax percent is the first run of digits in cmbPurcTax, and "NT" adds no tax. Any
        /// exception, such as tax text without digits, is discarded, and txtLPCost keeps its
        /// previous value.
        /// </summary>
        public void PURLP()
        {
            try
            {
                if (cmbPurDisc.Text.Trim().Equals("P"))
                {
                    if (!string.IsNullOrEmpty(txtPCost.Text.Trim()) && !string.IsNullOrEmpty(txtPMRD.Text.Trim()) && txtPMRD.Text.Trim() != ".")
                    {
                        // With a discount entered but the tax combo empty, neither branch runs and
                        // txtLPCost is left unchanged.
                        if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                        {
                            if (cmbPurcTax.Text.Trim().Equals("NT"))
                            {
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(txtPMRD.Text.Trim()) / 100)).ToString("0.00");
                            }
                            else
                            {
                                string cl = System.Text.RegularExpressions.Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                // Percent discount, then tax on the discounted value: cost 200,
                                // discount 10 and tax digits 5 give 180 + 180*5/100 = "189.00".
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(txtPMRD.Text.Trim()) / 100) + ((Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(txtPMRD.Text.Trim()) / 100)) * Convert.ToDouble(cl) / 100)).ToString("0.00");
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
                    {
                        if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                        {
                            if (cmbPurcTax.Text.Trim().Equals("NT"))
                            {
                                txtLPCost.Text = (txtPCost.Text.Trim());
                            }
                            else
                            {
                                string cl = System.Text.RegularExpressions.Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) + (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(cl) / 100)).ToString("0.00");
                            }
                        }
                        else
                        {
                            txtLPCost.Text = (txtPCost.Text.Trim());
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtPCost.Text.Trim()) && !string.IsNullOrEmpty(txtPMRD.Text.Trim()) && txtPMRD.Text.Trim() != ".")
                    {
                        if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                        {
                            if (cmbPurcTax.Text.Trim().Equals("NT"))
                            {
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPMRD.Text.Trim()))).ToString("0.00");
                            }
                            else
                            {
                                string cl = System.Text.RegularExpressions.Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                // Amount discount, then tax: cost 200, discount 10 and tax digits
                                // 5 give 190 + 190*5/100 = "199.50".
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPMRD.Text.Trim())) + ((Convert.ToDouble(txtPCost.Text.Trim()) - (Convert.ToDouble(txtPMRD.Text.Trim()))) * Convert.ToDouble(cl) / 100)).ToString("0.00");
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
                    {
                        if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                        {
                            if (cmbPurcTax.Text.Trim().Equals("NT"))
                            {
                                txtLPCost.Text = (txtPCost.Text.Trim());
                            }
                            else
                            {
                                string cl = System.Text.RegularExpressions.Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) + (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(cl) / 100)).ToString("0.00");
                            }
                        }
                        else
                        {
                            txtLPCost.Text = (txtPCost.Text.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Lists items whose reorder level is above FQOH, but only when the reorder setting string
        /// is exactly "True". Both timers are stopped first and are not restarted by this handler.
        /// </summary>
        private void toolStripAlert_Click(object sender, EventArgs e)
        {
            if (reorder == "True")
            {
                timer1.Stop();
                timer2.Stop();

                String SQL;

                SQL = "select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH";
                da = new SqlDataAdapter(SQL, con);

                dt = new System.Data.DataTable();
                da.Fill(dt);

                System.Text.StringBuilder res = new System.Text.StringBuilder();

                foreach (DataRow r in dt.Rows)
                {
                    foreach (DataColumn col in dt.Columns)
                    {
                        // Each row contributes one "column name, tab, value" line per selected
                        // column, each followed by a blank line, so an empty result produces no
                        // text and no message box.
                        res.Append(col.ColumnName.ToString() + "\t" + r[col.ColumnName].ToString() + "\n\n");
                    }
                }

                if (res.ToString() != "")
                {
                    MessageBox.Show(res.ToString(), "Reorder Level Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void txtBARCode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Swallowing every key press together with the Delete and Backspace block in
        /// cmbDiscount_KeyDown means the combo text can only change through list selection. The
        /// same pairing is used for cmbITYPE, cmbPOS and cmbSTCODE.
        /// </summary>
        private void cmbDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbITYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbITYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSTCODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single decimal point: typing "."
        /// when the text already has one is dropped, so "12.5" cannot become "12.5.". The same
        /// filter is used on txtCESS, txtMRD and txtLPCost.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtRate.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the rate, tax code and active flag for the item under the newly chosen POS and
        /// firm, with no location filter. Writing txtRate fires txtRate_TextChanged, so the selling
        /// margin refreshes immediately.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SQL;

                SQL = "select Tax,Rate,Active from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(SQL, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Master");

                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    txtRate.Text = ds.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                    cmbSTCODE.Text = ds.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                    // Only the stored value "Y" checks the active box; any other value, including
                    // an empty one, clears it.
                    if (ds.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString().Equals("Y"))
                    {
                        chkActive.Checked = true;
                    }
                    else
                    {
                        chkActive.Checked = false;
                    }
                }
                else
                {
                    // No item row for this POS only resets the rate to "0"; the tax code and
                    // active box keep their current values.
                    txtRate.Text = "0";
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "Error 4305", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 4309", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbSTCODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void PRODUCTPIC_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            // The filter string alternates display names and patterns, giving three choices: jpg
            // files, bmp files and all files.
            open.Filter = "jpeg|*.jpg|bmp|*.bmp|all files|*.*";
            if (open.ShowDialog() == DialogResult.OK)
            {
                PRODUCTPIC.Image = Image.FromFile(open.FileName);
            }
        }

        private void conv_photo()
        {
            if (PRODUCTPIC.Image != null)
            {
                ms = new System.IO.MemoryStream();
                PRODUCTPIC.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] photoarry = new byte[ms.Length];
                // Save leaves the stream position at the end, so it is rewound to 0 before Read.
                // Otherwise Read would start at the end and copy nothing into the array.
                ms.Position = 0;
                ms.Read(photoarry, 0, photoarry.Length);
                cmd.Parameters.AddWithValue("@PRDIMAGE", photoarry);
            }
            else
            {
                cmd.Parameters.Add("@PRDIMAGE", SqlDbType.Image).Value = DBNull.Value;
            }
        }

        private void txtCESS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCESS.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// An emptied cess box is reset to "0" on leaving it, so later numeric conversions see a
        /// number.
        /// </summary>
        private void txtCESS_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCESS.Text.Trim()))
            {
                txtCESS.Text = "0";
            }
        }

        /// <summary>
        /// Opens the ListofUser lookup window modeless with this form as owner. The str caption and
        /// the cmbPOS combo are passed through a delPassData1 delegate bound to m.TXTData before
        /// the window is shown.
        /// </summary>
        private void phelpSUPP_Click(object sender, EventArgs e)
        {
            str = "Supplier Code on Item Master";
            ListofUser m = new ListofUser(this);
            delPassData1 dl1 = new delPassData1(m.TXTData);
            dl1(str, cmbPOS);
            m.Owner = this;
            m.Show();
        }

        private void txtMRP_Leave(object sender, EventArgs e)
        {
            // An emptied MRP becomes "0" on leaving the box; the text change then runs
            // txtMRP_TextChanged for MRP 0.
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                txtMRP.Text = "0";
            }
        }

        /// <summary>
        /// An empty cost becomes "0", which fires txtPCost_TextChanged and PURLP. Otherwise the
        /// landed cost is recomputed here from the cost and tax alone, with no purchase discount:
        /// cost 200 with tax digits 5 gives "210.00".
        /// </summary>
        private void txtPCost_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPCost.Text.Trim()))
            {
                txtPCost.Text = "0";
            }
            else if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                {
                    if (cmbPurcTax.Text.Trim().Equals("NT"))
                    {
                        txtLPCost.Text = (txtPCost.Text.Trim());
                    }
                    else
                    {
                        string cl = System.Text.RegularExpressions.Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                        txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) + (Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(cl) / 100)).ToString("0.00");
                    }
                }
                else
                {
                    txtLPCost.Text = (txtPCost.Text.Trim());
                }
            }
        }

        /// <summary>
        /// A rate left empty takes the MRP text, which fires txtRate_TextChanged and recomputes the
        /// selling margin.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                txtRate.Text = (txtMRP.Text.Trim());
            }
        }

        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            SPPUR();
        }

        /// <summary>
        /// After an OK confirmation, deletes every ticked MRP row in dgvMRP, reading the tick from
        /// cell 1 and the TR_Id from cell 0. Cancel resets the form through GETRESET.
        /// </summary>
        private void btnTEMPMRP_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("DO YOU WANT TO DELETE MRP ?", "OPTION", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    for (int k = 0; k < dgvMRP.Rows.Count; k++)
                    {
                        if (Convert.ToBoolean(dgvMRP.Rows[k].Cells[1].FormattedValue) == true)
                        {
                            string SQL;

                            // The row count for the item, POS and firm is taken again for every
                            // ticked row, so earlier deletions in the same loop are counted. A
                            // delete runs only while more than one row remains, and the last one
                            // is refused with a message.
                            SQL = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(SQL, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // A SqlCommand, unlike the adapter's Fill, needs the connection opened
                            // explicitly, so each command is wrapped in its own Open and Close.
                            con.Open();
                            int res = (int)cmd.ExecuteScalar();
                            con.Close();

                            if (res > 1)
                            {
                                SQL = "delete from APOS_TempRate where TR_Id=@TR_Id and Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                cmd = new SqlCommand(SQL, con);
                                cmd.Parameters.AddWithValue("@TR_Id", Convert.ToInt32(dgvMRP.Rows[k].Cells[0].FormattedValue));
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The grid is rebound after each delete so it reflects the rows
                                // still stored.
                                MRPBIND();
                            }
                            else
                            {
                                MessageBox.Show("YOU CAN'T DELETE SINGLE MRP OF ITEM ...YOU CAN ONLY UPDATE");
                                txtICode.Focus();
                            }
                        }
                    }
                }
                if (result == DialogResult.Cancel)
                {
                    GETRESET();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString(), "ERROR 5167", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR 5171", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtMRD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRD.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtMRD_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the selling rate as MRP less MRD percent whenever both boxes have text, e.g.
        /// MRP 250 and MRD 20 give 250 - 50 = "200.00". Setting txtRate then refreshes the selling
        /// margin.
        /// </summary>
        private void txtMRD_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()))
            {
                txtRate.Text = (Convert.ToDouble(txtMRP.Text.Trim()) - (Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtMRD.Text.Trim()) / 100)).ToString("0.00");
            }
        }

        private void txtLPCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLPCost.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An emptied landed-cost box is reset to "0" so the margin calculations read a number.
        /// </summary>
        private void txtLPCost_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLPCost.Text.Trim()))
            {
                txtLPCost.Text = "0";
            }
        }

        /// <summary>
        /// PURLP runs first because both margin calculations read the landed cost it writes.
        /// PROFITMARGIN then refreshes the MRP margin, and SPPUR refreshes the selling-rate margin.
        /// </summary>
        private void txtPCost_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }

        /// <summary>
        /// Fills the HSN box from the chosen category's description and the firm. When no category
        /// matches, or when an error occurs, txtHSN keeps its previous text, and the exception is
        /// discarded.
        /// </summary>
        private void cmbICategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SQL;

                SQL = "select HSN from APOS_Item_Category_Master where Item_Description=@Item_Description and Firm=@Firm";
                da = new SqlDataAdapter(SQL, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Description", cmbICategory.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsICHSN = new DataSet();
                da.Fill(dsICHSN, "APOS_Item_Category_Master");

                if (dsICHSN.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    txtHSN.Text = dsICHSN.Tables["APOS_Item_Category_Master"].Rows[0]["HSN"].ToString();
                }
            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The picture is cleared before conv_photo runs, so conv_photo takes its null branch and
        /// the update stores NULL as PRDIMAGE for this item, location and firm.
        /// </summary>
        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            PRODUCTPIC.Image = null;

            try
            {
                string SQL;

                SQL = "update APOS_PurchaseMaster set PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(SQL, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);

                conv_photo();

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form when called with
        /// disposing set to true, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
