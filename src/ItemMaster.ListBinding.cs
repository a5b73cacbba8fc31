/*
 * Loads lookup data for the item master form from SQL Server and binds it to the form's combo
 * boxes, grids and text-box autocomplete lists. It also filters keystrokes in numeric fields,
 * blinks the toolbar and opens child forms. Every loader shares the form's connection, adapter,
 * command and result fields and closes the connection in its finally block, so loaders can run one
 * after another, but each one overwrites the shared adapter and result fields. Most loaders call
 * the ITEMRECORD or PURCHASEMASTERRECORD procedure, pick the result set with an @Action value and
 * filter it by the firm field. Child forms receive their context through a delegate call made
 * before Show. Item details are reloaded from the item code box either on every text change or
 * only when the box is left, depending on imtca.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.Drawing.Printing;
using Newtonsoft.Json;
using System.Data.Sql;

namespace POS
{
    public partial class ItemMaster : Form
    {
        #region"Local Subroutine"
        /// <summary>
        /// Fills the discount combo with discount names in DiscOrder order and preselects the first
        /// one, which is the lowest DiscOrder. If the table is empty, the combo keeps whatever list
        /// and selection it had before.
        /// </summary>
        private void DISCORDER()
        {
            try
            {
                string sd = "select DiscName from AUTO_ItemDiscOrder order by DiscOrder";
                da = new SqlDataAdapter(sd, con);
                dsDISCNAME = new DataSet();
                // Fill opens the connection itself when it is closed, so no explicit Open is
                // needed here. The finally block then makes sure the connection is closed again on
                // every path.
                da.Fill(dsDISCNAME, "AUTO_ItemDiscOrder");
                if (dsDISCNAME.Tables["AUTO_ItemDiscOrder"].Rows.Count > 0)
                {
                    cmbDiscount.DataSource = dsDISCNAME.Tables["AUTO_ItemDiscOrder"];
                    cmbDiscount.DisplayMember = "DiscName";
                    cmbDiscount.SelectedIndex = 0;
                }

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        /// Sets the default discount mode from the first row of AUTO_DefDiscMargin. Only the exact,
        /// case-sensitive text "Percentage" selects percentage mode. Any other value, including an
        /// empty or null cell (ToString gives ""), selects amount mode. With no rows, neither radio
        /// button is changed.
        /// </summary>
        private void DEFDISCMARGIN()
        {
            try
            {
                string sd = "select DefDiscMargin from AUTO_DefDiscMargin";
                da = new SqlDataAdapter(sd, con);
                dsDISCMARGIN = new DataSet();
                da.Fill(dsDISCMARGIN, "AUTO_DefDiscMargin");
                if (dsDISCMARGIN.Tables["AUTO_DefDiscMargin"].Rows.Count > 0)
                {
                    if (dsDISCMARGIN.Tables["AUTO_DefDiscMargin"].Rows[0]["DefDiscMargin"].ToString().Equals("Percentage"))
                    {
                        rbtnP.Checked = true;
                        // The purchase discount combo is kept in step with the radio buttons: "P"
                        // goes with percentage and "A" with amount.
                        cmbPurDisc.Text = "P";
                    }
                    else
                    {
                        rbtnA.Checked = true;
                        cmbPurDisc.Text = "A";
                    }
                }

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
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
        /// Reloads the item list grid for the current firm through ITEMRECORD with the ITEMDGVBIND
        /// action.
        /// </summary>
        private void DGVITEMBIND()
        {
            try
            {
                // The grid is unbound first, so an empty result leaves the grid empty instead of
                // showing the previous firm's or previous load's rows.
                dgvITEMLIST.DataSource = null;
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMDGVBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // With auto-generation off, only the eight designer columns are shown, each
                    // mapped to a result column by DataPropertyName. The grid must already have at
                    // least eight columns. Otherwise the indexer throws, and the general catch
                    // reports it as error 1043.
                    this.dgvITEMLIST.AutoGenerateColumns = false;
                    dgvITEMLIST.Columns[0].Name = "Item_Code";
                    dgvITEMLIST.Columns[0].DataPropertyName = "Item_Code";
                    dgvITEMLIST.Columns[1].Name = "Description";
                    dgvITEMLIST.Columns[1].DataPropertyName = "Description";
                    dgvITEMLIST.Columns[2].Name = "Item_Group";
                    dgvITEMLIST.Columns[2].DataPropertyName = "Item_Group";
                    dgvITEMLIST.Columns[3].Name = "Purchase_Tax";
                    dgvITEMLIST.Columns[3].DataPropertyName = "Purchase_Tax";
                    dgvITEMLIST.Columns[4].Name = "Tax_Type";
                    dgvITEMLIST.Columns[4].DataPropertyName = "Tax_Type";
                    dgvITEMLIST.Columns[5].Name = "Item_Category";
                    dgvITEMLIST.Columns[5].DataPropertyName = "Item_Category";
                    dgvITEMLIST.Columns[6].Name = "Purchase_Cost";
                    dgvITEMLIST.Columns[6].DataPropertyName = "Purchase_Cost";
                    dgvITEMLIST.Columns[7].Name = "MRP";
                    dgvITEMLIST.Columns[7].DataPropertyName = "MRP";

                    dgvITEMLIST.DataSource = dt;
                    // Binding selects the first row by default. Clearing the selection leaves no
                    // item highlighted until the user picks one.
                    dgvITEMLIST.ClearSelection();

                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 1039", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Asks GETITEMSERIES for the next item code for this firm and writes it to the item code
        /// box and the itemcode field. The procedure returns the code in a 30-character output
        /// parameter.
        /// </summary>
        private void GETITEMSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETITEMSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Item Code");
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike Fill. The extra Close in
                // finally covers the path where the call throws, and closing an already closed
                // connection is harmless.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value can only be read after execution. A null result becomes an
                // empty string. Setting the text raises txtICode_TextChanged, which loads item
                // details when imtca is "Y".
                txtICode.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                itemcode = txtICode.Text;

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        private void GETITEMCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETITEMCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Item Code");
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtICode.Text = cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Binds the POS combo to the firm's POS codes and preselects the first one. When no rows
        /// come back, the combo is left unchanged.
        /// </summary>
        private void POSBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOS");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The combo keeps a reference to this table, so later loaders that replace the
                    // shared ds field do not change the combo's list.
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 1125", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1129", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Reads the firm's default POS code from the first row of the ITEMPOSBIND result, stores
        /// it in primarypos and puts it in the POS combo's text.
        /// </summary>
        private void DEFPOS()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    primarypos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                    cmbPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                }

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 1159", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1163", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Binds the item category combo. Public so that other forms can ask for a refresh.
        /// </summary>
        public void CATEGORYBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMCATEGORY");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbICategory.DataSource = ds.Tables[0];
                    cmbICategory.DisplayMember = "Item_Description";
                    // An index of -1 leaves the combo empty, so the user has to choose a category
                    // on purpose instead of taking the first one.
                    cmbICategory.SelectedIndex = -1;
                }
            }
            catch (SqlException sex)
            {
                // Errors are not reported here. The exception text is built and discarded, and the
                // combo stays as it was.
                sex.ToString();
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
        /// Binds the item group combo to the firm's group codes, with no preselection, in the same
        /// way as CATEGORYBIND.
        /// </summary>
        public void GROUPBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMGROUP");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbIGroup.DataSource = ds.Tables[0];
                    cmbIGroup.DisplayMember = "GroupCode";
                    cmbIGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException sex)
            {
                sex.ToString();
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
        /// Builds the suggestion list for the manufacturer box from the first column of each
        /// PMMANUFACTURER row.
        /// </summary>
        private void MANUFACTBIND()
        {
            try
            {
                // A new collection is built on each call, so it replaces the earlier suggestions
                // instead of adding to them. An empty result gives an empty suggestion list.
                AutoCompleteStringCollection AutoMAN = new AutoCompleteStringCollection();

                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMMANUFACTURER");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    AutoMAN.Add(dt.Rows[i][0].ToString());
                }
                // Suggest mode shows matching entries in a drop-down while the user types, without
                // filling in the text automatically. CustomSource makes the box use the collection
                // assigned next.
                txtMANUFACT.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtMANUFACT.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtMANUFACT.AutoCompleteCustomSource = AutoMAN;

            }
            catch (SqlException sex)
            {
                sex.ToString();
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
        /// Builds the suggestion list for the rack box from PMBOXLOCATION. It follows the same
        /// steps as MANUFACTBIND.
        /// </summary>
        private void BOXLOCATIONBIND()
        {
            try
            {
                AutoCompleteStringCollection AutoRACK = new AutoCompleteStringCollection();

                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMBOXLOCATION");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    AutoRACK.Add(dt.Rows[i][0].ToString());
                }
                txtPRack.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPRack.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPRack.AutoCompleteCustomSource = AutoRACK;

            }
            catch (SqlException sex)
            {
                sex.ToString();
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
        /// Builds the suggestion list for the column box from PMBOXCOLUMN. It follows the same
        /// steps as MANUFACTBIND.
        /// </summary>
        private void BOXCOLUMNBIND()
        {
            try
            {
                AutoCompleteStringCollection AutoCOLUMN = new AutoCompleteStringCollection();

                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMBOXCOLUMN");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    AutoCOLUMN.Add(dt.Rows[i][0].ToString());
                }
                txtPColumn.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPColumn.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPColumn.AutoCompleteCustomSource = AutoCOLUMN;

            }
            catch (SqlException sex)
            {
                sex.ToString();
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
        /// Builds the suggestion list for the box field from PMBOXBOX. It follows the same steps as
        /// MANUFACTBIND.
        /// </summary>
        private void BOXBOXBIND()
        {
            try
            {
                AutoCompleteStringCollection AutoBOX = new AutoCompleteStringCollection();

                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMBOXBOX");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    AutoBOX.Add(dt.Rows[i][0].ToString());
                }
                txtPBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPBox.AutoCompleteCustomSource = AutoBOX;

            }
            catch (SqlException sex)
            {
                sex.ToString();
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

        #endregion
        #region"Events"

        /// <summary>
        /// Together with timer2_Tick, this makes the toolbar blink: each tick stops its own timer,
        /// toggles the toolbar and starts the other timer with a 3000 ms interval. The toolbar is
        /// therefore hidden for 3 seconds, then shown for 3 seconds, and so on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStrip1.Visible = false;
            timer2.Interval = 3000;
            // The other timer's handler is removed before it is added again, so only one handler
            // stays attached and one tick fires one handler run.
            timer2.Tick -= new EventHandler(timer2_Tick);
            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Start();
            // DoEvents processes pending window messages right away, so the visibility change is
            // painted before the handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the toolbar again and hands control back to timer1 for the next 3-second hidden
        /// phase.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            toolStrip1.Visible = true;
            timer1.Interval = 3000;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the Brand form as an owned window. Before it is shown, the form receives the
        /// "Brand" label, the brand combo, the firm and the session.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            str1 = "Brand";
            #region passing data to Brand Form
            Brand if1 = new Brand(this);
            delPassData2 pd2 = new delPassData2(if1.TXTData);
            if1.Owner = this;
            // The data is passed before Show, so it is already in place when the Brand form first
            // loads.
            pd2(this.str1, cmbBrand, firm, session);
            if1.Show();
            #endregion
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a single decimal point. The
        /// check reads txtPCost. For example, with "12.5" a second '.' is rejected, while with
        /// "125" it is accepted.
        /// </summary>
        private void txtPurCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPCost.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }

        }

        /// <summary>
        /// Applies the same single-decimal-point digit filter to the MRP box.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
        }

        /// <summary>
        /// Applies the same single-decimal-point digit filter, checked against the opening balance
        /// box.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOpnBal.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
        }

        /// <summary>
        /// Allows only whole numbers: digits and control keys pass, and everything else, including
        /// '.', is dropped.
        /// </summary>
        private void txtROQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows only whole numbers in the minimum level box.
        /// </summary>
        private void txtMinLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows only whole numbers in the reorder level box.
        /// </summary>
        private void txtROLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows only whole numbers in the maximum level box.
        /// </summary>
        private void txtMaxLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK. Cancel keeps it open.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing unless the combo-item box is ticked. A combo type must be chosen before the
        /// ComboItem form opens.
        /// </summary>
        private void btnCItem_Click(object sender, EventArgs e)
        {
            if (chkCItem.Checked == true)
            {
                #region "cmbItemType"
                // The text is trimmed before the check, so a value of only spaces counts as empty
                // and stops here.
                if (string.IsNullOrEmpty(cmbType.Text.Trim()))
                {
                    MessageBox.Show("Please select Combo type");
                    return;

                }
                else
                {
                    str = cmbType.Text.Trim();
                }
                #endregion

                #region "passing data to ComboItem Form"
                ComboItem if1 = new ComboItem();
                delPassData pd = new delPassData(if1.CTData);
                // The trimmed combo type is passed to the new form before it is shown.
                pd(this.str);

                if1.Show();
                #endregion
            }
        }
      
        private void btnBColor_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Opens the group-wise item report, passing the firm and session before showing it.
        /// </summary>
        private void groupWisePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupWiseItem gi = new GroupWiseItem();
            delItemList il = new delItemList(gi.DATAFM);
            il(this.firm, session);
            gi.Show();

        }

        /// <summary>
        /// Opens the supplier-wise item report, passing the firm and session before showing it.
        /// </summary>
        private void supplierWiseItemListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SupplierWiseItem si = new SupplierWiseItem();
            delItemList il = new delItemList(si.DATAFM);
            il(this.firm, session);
            si.Show();

        }

        /// <summary>
        /// Opens the category-wise image list. Note that this delegate takes session first and firm
        /// second.
        /// </summary>
        private void categoryWiseItemListImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CATEGORYITEMLISTIMAGE ci = new CATEGORYITEMLISTIMAGE();
            delPASSIMAGEDATA pd = new delPASSIMAGEDATA(ci.CATDATA);
            pd(session, firm);
            ci.Show();

        }

        /// <summary>
        /// Opens the group-wise image list, passing the session and then the firm through the same
        /// delegate type.
        /// </summary>
        private void groupWiseItemListImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GROUPITEMLISTIMAGE gi = new GROUPITEMLISTIMAGE();
            delPASSIMAGEDATA pd = new delPASSIMAGEDATA(gi.GRPDATA);
            pd(session, firm);
            gi.Show();

        }

        /// <summary>
        /// Opens the last-sale-price form. It passes the item code box and the POS combo as
        /// controls, not their text, together with mname, the default location, the firm and the
        /// session.
        /// </summary>
        private void tsbLSP_Click(object sender, EventArgs e)
        {
            #region "passing data to itemlsp"

            ITEMLSP if1 = new ITEMLSP();
            delLSP pd = new delLSP(if1.PASSITEMLSP);
            pd(this.txtICode, this.mname, this.cmbPOS, this.defloc, this.firm, session);
            if1.Show();
            #endregion
        }

        /// <summary>
        /// Opens the last-purchase-price form with the same arguments, using the same delegate type
        /// as tsbLSP_Click.
        /// </summary>
        private void tsbLPP_Click(object sender, EventArgs e)
        {
            #region "passing data to itemlpp"
            ITEMLPP if1 = new ITEMLPP();
            delLSP pd = new delLSP(if1.PASSITEMLPP);
            pd(this.txtICode, this.mname, this.cmbPOS, this.defloc, this.firm, session);
            if1.Show();
            #endregion
        }

        /// <summary>
        /// Clears the automatic first-row selection after every rebind of the MRP grid.
        /// </summary>
        private void dgvMRP_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMRP.ClearSelection();
        }


        /// <summary>
        /// Shows the combo type picker only while the combo-item box is ticked. Unticking also
        /// clears the chosen type, so an old value is not carried over.
        /// </summary>
        private void chkCItem_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCItem.Checked == true)
            {
                label21.Visible = true;
                cmbType.Visible = true;
            }
            else
            {
                cmbType.Text = "";
                label21.Visible = false;
                cmbType.Visible = false;
            }

        }

        /// <summary>
        /// Opens the item code help list as an owned form, passing the help label, the item group
        /// combo and the firm.
        /// </summary>
        private void pbItemHelp_Click(object sender, EventArgs e)
        {
            str = "Item Code Help";
            ListofUser if1 = new ListofUser(this);
            delPassData3 pd3 = new delPassData3(if1.TXTIData);
            pd3(this.str, this.cmbIGroup, this.firm);
            if1.Owner = this;
            if1.Show();
        }

        /// <summary>
        /// Loads the MRP and quantity-on-hand rows for the current item, POS, default location and
        /// firm. All four values are sent as query parameters.
        /// </summary>
        private void MRPBIND()
        {
            try
            {
                // The grid is unbound first, so an item with no rows shows an empty grid instead
                // of the previous item's prices.
                dgvMRP.DataSource = null;
                string sql = "select TR_Id,MRP,QOH from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsmrp = new DataSet();
                da.Fill(dsmrp, "APOS_TempRate");
                if (dsmrp.Tables["APOS_TempRate"].Rows.Count > 0)
                {

                    // Only columns 0, 2 and 3 are mapped to result columns. Column 1 keeps
                    // whatever the designer gives it. The grid needs at least four columns.
                    this.dgvMRP.AutoGenerateColumns = false;
                    dgvMRP.Columns[0].Name = "TR_Id";
                    dgvMRP.Columns[0].DataPropertyName = "TR_Id";
                    dgvMRP.Columns[2].Name = "MRP";
                    dgvMRP.Columns[2].DataPropertyName = "MRP";
                    dgvMRP.Columns[3].Name = "QOH";
                    dgvMRP.Columns[3].DataPropertyName = "QOH";
                    dgvMRP.DataSource = dsmrp.Tables["APOS_TempRate"];
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "ERROR 1788", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1792", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// When imtca is "Y", item details are reloaded on every change to the code box. This
        /// includes each keystroke and codes set by the code, such as GETITEMSERIES.
        /// </summary>
        private void txtICode_TextChanged(object sender, EventArgs e)
        {
            if (imtca.Equals("Y"))
            {
                this.GETITEMDETAIL();
            }
        }
        /// <summary>
        /// When imtca is "N", item details are loaded only once focus leaves the code box. Any
        /// other imtca value skips both lookups.
        /// </summary>
        private void txtICode_Leave(object sender, EventArgs e)
        {
            if (imtca.Equals("N"))
            {
                this.GETITEMDETAIL();
            }
        }


    }
}
