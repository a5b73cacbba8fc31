/*
 * Event handlers for a customer profile form. They load a customer's bill history, referral points
 * and per-bill payments into grids and labels, check a salesperson name with a stored procedure,
 * and search customers by identifier or mobile number. Other handlers filter typed characters, map
 * function keys to form actions, and pass the chosen photo as a command parameter. The handlers
 * share the form fields con, da, dt, ds and cmd, and each handler builds new adapters or tables in
 * them, replacing what an earlier handler stored there. Most handlers that touch the database
 * close con in a finally block, so each one starts from a closed connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Management;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Acts only when this radio button becomes checked. Unchecking it, which happens when the
        /// referral button is chosen, does nothing, so the referral handler owns the grid at that
        /// point. It lists the current customer's bills that are not cancelled, for the form's firm
        /// and the selected POS.
        /// </summary>
        private void rbtnBILLPOINT_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnBILLPOINT.Checked == true)
                {
                    // Unbinding first lets the column names and DataPropertyName values below be
                    // reassigned before the new table is bound.
                    dataGridView4.DataSource = null;
                    // Bills are matched on Cust_Code, the buying customer. The referral handler
                    // uses the same query shape against RefCust_Code instead.
                    string s = "select Bill_No,Date,Amount,Point,Point_Discount,Bill_Status from APOS_BillPrint where Bill_Status<>'Cancelled' and Cust_Code=@Cust_Code and Firm=@Firm and POS_Code=@POS_Code";
                    // da and dt are shared form fields and are replaced here. Fill opens con
                    // itself when it is closed and closes it again afterwards.
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // With auto-generation off, the grid keeps its own columns and only the first
                    // six are bound by index. A grid with fewer columns throws here, and the
                    // generic catch shows that message.
                    dataGridView4.AutoGenerateColumns = false;
                    // Binding is by DataPropertyName, so column 0 can show Date even though the
                    // SELECT lists Bill_No first.
                    dataGridView4.Columns[0].Name = "Date";
                    dataGridView4.Columns[0].DataPropertyName = "Date";
                    dataGridView4.Columns[1].Name = "Bill_No";
                    dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                    dataGridView4.Columns[2].Name = "Amount";
                    dataGridView4.Columns[2].DataPropertyName = "Amount";
                    dataGridView4.Columns[3].Name = "Point";
                    dataGridView4.Columns[3].DataPropertyName = "Point";
                    dataGridView4.Columns[4].Name = "Point_Discount";
                    dataGridView4.Columns[4].DataPropertyName = "Point_Discount";
                    dataGridView4.Columns[5].Name = "Bill_Status";
                    dataGridView4.Columns[5].DataPropertyName = "Bill_Status";
                    dataGridView4.DataSource = dt;
                    dataGridView4.ClearSelection();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing in finally also covers a Fill that throws. Close on an already closed
                // connection has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Marks Delete as handled, and cmbCustSource_KeyPress marks every typed character as
        /// handled, so keyboard edits to this combo are rejected.
        /// </summary>
        private void cmbCustSource_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any key typed in the salesperson combo opens a new FormList lookup; the key itself is
        /// not marked handled. "CP SP", firm and session go through the TXTSPDATA delegate before
        /// Show, so they are set on the list form before it is displayed.
        /// </summary>
        private void cmbSalePerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            helptext = "CP SP";
            FormList obj = new FormList(this);
            delPASSPBSP method = obj.TXTSPDATA;
            method(helptext, firm, session);
            obj.Owner = this;
            obj.Show();
        }

        /// <summary>
        /// Checks the name typed in the combo with SP_EMPLOYEECHECK, using designation "Sales
        /// Person" and status "Active". Blank or whitespace-only text skips the call.
        /// </summary>
        private void cmbSalePerson_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cmbSalePerson.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_EMPLOYEECHECK", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@EmpName", cmbSalePerson.Text.Trim());
                    cmd.Parameters.AddWithValue("@DesgName", "Sales Person");
                    cmd.Parameters.AddWithValue("@Active", "Active");
                    // Variable-length output parameters need a declared size: 20 characters for
                    // @EmpId and 35 for @TEXTRETURN.
                    cmd.Parameters.Add("@EmpId", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@EmpId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    // con is open only around this call. If ExecuteNonQuery throws, the finally
                    // block closes it.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Any non-empty @TEXTRETURN is taken as a rejection and clears the combo. A
                    // NULL output comes back as DBNull, whose ToString is empty, so the typed name
                    // is kept.
                    if (!string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        cmbSalePerson.Text = "";
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Delete is marked handled here, and the KeyPress handler below marks every character as
        /// handled, so the default-customer combo takes no keyboard edits.
        /// </summary>
        private void cmbDEFCUST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbDEFCUST_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is marked handled, so none reaches the combo's text.
            e.Handled = true;
        }

        private void cmbCustSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void rtbShippingAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // The event is left unhandled, so every key, Shift or not, reaches the rich text box
            // as normal.
            var isShiftKeyDown = (e.Modifiers & Keys.Shift) == Keys.Shift;
        }

        /// <summary>
        /// Referral counterpart of the bill-point handler. It lists non-cancelled bills on which
        /// the current customer is the referrer, matched on RefCust_Code, with the referral points
        /// earned.
        /// </summary>
        private void rbtnREFERPOINT_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnREFERPOINT.Checked == true)
                {
                    dataGridView4.DataSource = null;
                    string s = "select Bill_No,Date,Amount,RefPoint,Point_Discount,Bill_Status from APOS_BillPrint where Bill_Status<>'Cancelled' and RefCust_Code=@RefCust_Code and Firm=@Firm and POS_Code=@POS_Code";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@RefCust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    dataGridView4.AutoGenerateColumns = false;
                    dataGridView4.Columns[0].Name = "Date";
                    dataGridView4.Columns[0].DataPropertyName = "Date";
                    dataGridView4.Columns[1].Name = "Bill_No";
                    dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                    dataGridView4.Columns[2].Name = "Amount";
                    dataGridView4.Columns[2].DataPropertyName = "Amount";
                    // The column keeps the name "Point" but is bound to RefPoint, so the grid
                    // layout stays the same under both radio buttons and only the bound field
                    // changes.
                    dataGridView4.Columns[3].Name = "Point";
                    dataGridView4.Columns[3].DataPropertyName = "RefPoint";
                    dataGridView4.Columns[4].Name = "Point_Discount";
                    dataGridView4.Columns[4].DataPropertyName = "Point_Discount";
                    dataGridView4.Columns[5].Name = "Bill_Status";
                    dataGridView4.Columns[5].DataPropertyName = "Bill_Status";
                    dataGridView4.DataSource = dt;
                    dataGridView4.ClearSelection();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Lists every customer whose Cust_Identifier equals the trimmed entry in the loyalty list
        /// box. Blank input or no match unbinds the list.
        /// </summary>
        private void txtIdentifier_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtIdentifier.Text.Trim()))
                {
                    // Each row becomes one comma-joined string: code C01, name NAME, identifier L7
                    // and status Active give "C01,NAME,L7,Active". With SQL Server's default null
                    // handling, a NULL in any of the four columns makes the whole FCUST value
                    // NULL.
                    string s = "select Cust_Code+','+Cust_Name+','+Cust_Identifier+','+Cust_Status as FCUST from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("Cust_Identifier", txtIdentifier.Text.Trim());
                    // Held in its own field, dtCUSTLOY, rather than the shared dt.
                    dtCUSTLOY = new DataTable();
                    da.Fill(dtCUSTLOY);
                    if (dtCUSTLOY.Rows.Count > 0)
                    {
                        // DisplayMember picks the single FCUST column. ClearSelected removes the
                        // selection that binding gives the first item.
                        listLOYALITYCUSTOMER.DataSource = dtCUSTLOY;
                        listLOYALITYCUSTOMER.DisplayMember = "FCUST";
                        listLOYALITYCUSTOMER.ClearSelected();
                    }
                    else
                    {
                        listLOYALITYCUSTOMER.DataSource = null;
                        listLOYALITYCUSTOMER.ClearSelected();
                    }
                }
                else
                {
                    listLOYALITYCUSTOMER.DataSource = null;
                    listLOYALITYCUSTOMER.ClearSelected();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Resets the form's fields through GETRESET.
            GETRESET();
        }
      
        /// <summary>
        /// Creates a LocalityMaster and passes passformtext, firm and session through its LDATA
        /// delegate before anything is shown.
        /// </summary>
        private void pbLocality_Click(object sender, EventArgs e)
        {
            LocalityMaster obj = new LocalityMaster(this);
            delPassCG method = obj.LDATA;
            method(passformtext, firm, session);
      
            // IsFormAlreadyOpen is given the form type. A null result shows the new instance owned
            // by this form; any other result brings the new instance to the front and focuses it
            // without calling Show.
            if (IsFormAlreadyOpen(typeof(LocalityMaster)) == null)
            {
                obj.Owner = this;
                obj.Show();
            }
            else
            {
                obj.BringToFront();
                obj.Focus();
            }
        }

        /// <summary>
        /// Same pattern as the locality picture box, using GeographyMaster and its GDATA delegate.
        /// </summary>
        private void pbCity_Click(object sender, EventArgs e)
        {
            GeographyMaster obj = new GeographyMaster(this);
            delPassCG method = obj.GDATA;
            method(passformtext, firm, session);
            if (IsFormAlreadyOpen(typeof(GeographyMaster)) == null)
            {
                obj.Owner = this;
                obj.Show();
            }
            else
            {
                obj.BringToFront();
                obj.Focus();
            }
        }

        private void btnImage_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The summary report opens modeless and without an owner; the detail report below does
            // the same.
            CustSummForm f = new CustSummForm();
            f.Show();
        }

        private void detailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustDetail f = new CustDetail();
            f.Show();
        }

        /// <summary>
        /// Form-level key map. Being a form KeyDown handler, it sees keys before the focused
        /// control only when the form's KeyPreview is on.
        /// </summary>
        private void Customer_Profile_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus like Tab, except in rich text boxes, where it must still insert a
            // new line. SuppressKeyPress stops the Enter from also reaching the control.
            if (e.KeyCode == Keys.Enter && !(this.ActiveControl is RichTextBox))
            {
                e.SuppressKeyPress = true;
                // The arguments mean forward, tab stops only, nested controls included, and wrap,
                // so Enter on the last control goes back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // F1 hides the tooltips on the code and name fields first so they don't stay over the
            // lookup. It then opens FormList with "CI Customer Profile".
            if (e.KeyCode == Keys.F1)
            {
                tooltip.Hide(cmbCustCode);
                tooltip.Hide(txtCName);
                helptext = "CI Customer Profile";
                FormList obj = new FormList(this);
                delPASSPBSP method = obj.TXTSPDATA;
                method(helptext, firm, session);
                obj.Owner = this;
                obj.Show();
            }
            // F3 only clears the mobile search box; F6 below also moves focus into it.
            if (e.KeyCode == Keys.F3)
            {
                txtSMob.Text = "";
            }
            if (e.KeyCode == Keys.F4)
            {
                // PerformClick runs the button's own Click handlers, so F4, F5 and F10 behave the
                // same as clicking Delete, New and Save. PerformClick does nothing for a button
                // that can't be selected, such as a disabled one.
                btnDelete.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                txtSMob.Text = "";
                txtSMob.Focus();
            }
            if (e.KeyCode == Keys.F10)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form; Cancel leaves it open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// The ochar setting is compared as the string "True". When it matches, every character is
        /// allowed. Any other value, null included, allows only letters, white space and control
        /// keys such as Backspace, so '5' or '.' is rejected.
        /// </summary>
        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCName);
            if (ochar == "True")
            {
                e.Handled = false;
            }
            else
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each language menu item passes a fixed document path to Help.ShowHelp; the Hindi
            // item below does the same with its own file.
            Help.ShowHelp(this, @"C:\Program Files\EXAMPLE SOFTWARE HOUSE\RETAIL PLUS\English Help\Create Customer English.docx");
        }
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\EXAMPLE SOFTWARE HOUSE\RETAIL PLUS\Hindi Help\Create Customer.docx");
        }

        /// <summary>
        /// Same filter as the name field without the ochar switch: letters, white space and control
        /// keys pass, while digits and punctuation are marked handled. State, likes, dislikes,
        /// country, spouse name, designation, profession, lifestyle and personality repeat this
        /// handler.
        /// </summary>
        private void cmbCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cmbState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void rtxtCustLike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mobile-number search: same query and display format as the identifier search, but
        /// matched on Cust_MobileNo and shown in listCUSTOMER.
        /// </summary>
        private void txtMobileNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    string s = "select Cust_Code+','+Cust_Name+','+Cust_Identifier+','+Cust_Status as FCUST from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("Cust_MobileNo", txtMobileNo.Text.Trim());
                    // The list stays bound to this table object. Later handlers assign a new table
                    // to dt rather than changing this one, so they don't alter the list's
                    // contents.
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        listCUSTOMER.DataSource = dt;
                        listCUSTOMER.DisplayMember = "FCUST";
                        listCUSTOMER.ClearSelected();
                    }
                    else
                    {
                        listCUSTOMER.DataSource = null;
                        listCUSTOMER.ClearSelected();
                    }
                }
                else
                {
                    listCUSTOMER.DataSource = null;
                    listCUSTOMER.ClearSelected();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void rtxtCustDislike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cmbCountry_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSpouseName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtDesignation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtProfession_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtLifeStyle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtPersonality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is marked handled, so the title combo can't be changed by
            // typing.
            e.Handled = true;
        }

        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because a handler exists, the grid doesn't show its default error dialog for cell
            // values it can't format or parse. Setting ThrowException to false also keeps the
            // exception from being rethrown. The handlers below do the same for each of the other
            // grids.
            e.ThrowException = false;
        }
        private void dataGridView5_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dataGridView4_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void datagrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void picCUSTIMAGE_Click(object sender, EventArgs e)
        {
            // The filter offers JPEG, then BMP, then all files. Image.FromFile keeps the chosen
            // file open for as long as the image is held.
            OpenFileDialog OPF = new OpenFileDialog();
            OPF.Filter = "jpeg|*.jpg|bmp|*.bmp|all files|*.*";
            if (OPF.ShowDialog() == DialogResult.OK)
            {
                picCUSTIMAGE.Image = System.Drawing.Image.FromFile(OPF.FileName);
            }

        }
        private void conv_photo()
        {
            if (picCUSTIMAGE.Image != null)
            {
                ms = new MemoryStream();
                // The picture is re-encoded as JPEG whatever its source format, so a BMP is stored
                // as JPEG bytes.
                picCUSTIMAGE.Image.Save(ms, ImageFormat.Jpeg);

                byte[] a = new byte[ms.Length];
                // Save leaves the stream positioned at its end, so it is rewound before the whole
                // length is read into the array.
                ms.Position = 0;
                ms.Read(a, 0, a.Length);
                cmd.Parameters.AddWithValue("@Cust_Image", a);

            }
            else
            {
                // With no picture, the parameter is typed SqlDbType.Image and set to DBNull, so
                // the column receives NULL.
                cmd.Parameters.Add("@Cust_Image", SqlDbType.Image).Value = DBNull.Value;
            }
        }
        /// <summary>
        /// Selecting a bill shows its line items in dataGridView1 and its payment split in the
        /// labels. Both queries match bill number, session, firm and POS.
        /// </summary>
        private void listBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The con.Open further down throws if the connection is already open, so it is
                // closed first.
                con.Close();
                double sum1 = 0, sum2 = 0;
                string A = "select Item_Code,Item_Description,Rate,Quantity,NetAmount,Date from APOS_Billing where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(A, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                // A parameter whose value is null is not sent to the server and the query fails,
                // so a null session becomes an empty string instead.
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                dt = new System.Data.DataTable();
                da.Fill(dt);
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[0].Name = "Item_Code";
                dataGridView1.Columns[0].DataPropertyName = "Item_Code";
                dataGridView1.Columns[1].Name = "Item_Description";
                dataGridView1.Columns[1].DataPropertyName = "Item_Description";
                dataGridView1.Columns[2].Name = "Rate";
                dataGridView1.Columns[2].DataPropertyName = "Rate";
                dataGridView1.Columns[3].Name = "Quantity";
                dataGridView1.Columns[3].DataPropertyName = "Quantity";
                dataGridView1.Columns[4].Name = "NetAmount";
                dataGridView1.Columns[4].DataPropertyName = "NetAmount";
                // Only the first five columns are bound. The Date returned by this query isn't
                // bound to any grid column; the header Date shown in label65 comes from the second
                // query.
                dataGridView1.DataSource = dt;
                dataGridView1.ClearSelection();

                string A1 = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt,Date from APOS_BillPrint where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(A1, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new System.Data.DataSet();
                con.Open();
                da.Fill(ds, "APOS_BillPrint");
                con.Close();
                // Takes the first matching row only. If no row matches, the date and both totals
                // are cleared.
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_BillPrint"].Rows[0];
                    // A NULL Date makes Convert.ToDateTime throw, which leads to the catch below
                    // and leaves the labels as they were.
                    label65.Text = Convert.ToDateTime(dr1["Date"]).ToString("dd/MM/yyyy");

                    string cash = dr1["Cash"].ToString();
                    string card = dr1["Credit_Card"].ToString();
                    string credit = dr1["Cust_Credit"].ToString();
                    string cheq = dr1["Cheque"].ToString();
                    string trasfer = dr1["Transfer_Amt"].ToString();
                    string cash1;
                    // A NULL amount reads as an empty string through ToString, so each of the five
                    // amounts is replaced with "0" before conversion.
                    if (cash == "")
                    {
                        cash1 = "0";
                    }
                    else
                    {
                        cash1 = cash;
                    }
                    string card1;
                    if (card == "")
                    {
                        card1 = "0";
                    }
                    else
                    {
                        card1 = card;
                    }
                    string credit1;
                    if (credit == "")
                    {
                        credit1 = "0";
                    }
                    else
                    {
                        credit1 = credit;
                    }
                    string cheq1;
                    if (cheq == "")
                    {
                        cheq1 = "0";
                    }
                    else
                    {
                        cheq1 = cheq;
                    }
                    string trans1;
                    if (trasfer == "")
                    {
                        trans1 = "0";
                    }
                    else
                    {
                        trans1 = trasfer;
                    }
                    // sum1 adds cash, card, cheque and transfer; customer credit is totalled alone
                    // in sum2. For example, Cash 500, Credit_Card NULL, Cheque 0, Transfer_Amt
                    // 250.5 and Cust_Credit 300 show "750.50" and "300.00".
                    sum1 = sum1 + Convert.ToDouble(cash1) + Convert.ToDouble(card1) + Convert.ToDouble(cheq1) + Convert.ToDouble(trans1);
                    sum2 = sum2 + Convert.ToDouble(credit1);
                    label45.Text = sum1.ToString("0.00");
                    label48.Text = sum2.ToString("0.00");
                }
                else
                {
                    label65.Text = "";
                    label45.Text = "";
                    label48.Text = "";
                }
            }
            catch (SqlException ex)
            {
                // Errors are not reported to the user. The grid and labels keep whatever was set
                // before the failure.
                ex.ToString();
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
        private void cmbCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTitle_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Shows every group code in column 0 of dataGridView5 and this customer's credit limit for
        /// each group at the selected POS in column 1.
        /// </summary>
        private void rbtnGrp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGrp.Checked == true)
            {
                string A = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(A, con);
                dt = new System.Data.DataTable();
                // This Fill runs while con is closed, so the adapter opens and closes it. The
                // explicit Open comes after, for the reader.
                da.Fill(dt);
                dataGridView5.AutoGenerateColumns = false;
                dataGridView5.Columns[0].HeaderText = "Group";
                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();
                // Existence check first: if the customer has no credit rows at this POS, every
                // limit cell is blanked without a query per row.
                con.Open();
                string s = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                cmd = new SqlCommand(s, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader rd = cmd.ExecuteReader();
                if (rd != null && rd.HasRows)
                {
                    // Closing con ends use of the reader. The loop then opens and closes the
                    // connection around each per-row Fill.
                    con.Close();
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        // One query per grid row. Type='Group' separates group limits from
                        // category limits kept in the same table.
                        string A1 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(A1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new System.Data.DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // If several rows match, only the first row's limit is used.
                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];

                            // credit is a form field, so after the loop it holds the limit of the
                            // last row that had one.
                            credit = dr1["Credit_Limit"].ToString();
                            // The bound table has one column, so column 1 must be an unbound grid
                            // column for this write to stick.
                            dataGridView5.Rows[i].Cells[1].Value = credit;
                        }
                        else
                        {
                            dataGridView5.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
                else
                {
                    con.Close();
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        dataGridView5.Rows[i].Cells[1].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Category version of the group handler. Column 0 is relabelled "Category" but keeps the
        /// name "Code", and the limits are matched with Type='Category'.
        /// </summary>
        private void rbtnCat_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnCat.Checked == true)
            {
                string A = "select distinct Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(A, con);
                dt = new System.Data.DataTable();
                da.Fill(dt);
                dataGridView5.AutoGenerateColumns = false;
                dataGridView5.Columns[0].HeaderText = "Category";
                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();
                con.Open();
                string s = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                cmd = new SqlCommand(s, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader rd = cmd.ExecuteReader();
                if (rd != null && rd.HasRows)
                {
                    con.Close();
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        string A1 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(A1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new System.Data.DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];

                            credit = dr1["Credit_Limit"].ToString();
                            dataGridView5.Rows[i].Cells[1].Value = credit;
                        }
                        else
                        {
                            dataGridView5.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
                else
                {
                    con.Close();
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        dataGridView5.Rows[i].Cells[1].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Sets every item in checkedListBox1 to match checkBox1: all checked or all unchecked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Checked);
                }
            }
            if (checkBox1.Checked == false)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }

        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Allows digits, control keys and a single decimal point. With "12.5" already entered, a
        /// further '.' is rejected; '-' and letters are always rejected.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtValue.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as txtValue, applied to the points box: digits, control keys and at most one
        /// '.'.
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPoint.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
    }
}
