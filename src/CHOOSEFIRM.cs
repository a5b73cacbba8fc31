/*
 * Lets the user pick a firm and session for the owning Login window, whose title bar holds the
 * current choice. On load it parses the firm and session out of that title, looks up their running
 * date, disables the owner's menu and toolbar, and lists every Firm/Session row of AUTO_SESSION
 * with the last row selected. Pressing Enter on a row rewrites the owner's title in the same
 * layout the load step parses, calls the owner's RELOGINCURRDATE and closes. Closing by any route
 * re-enables the owner's menus and reassigns its shortcut keys.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.CLASS;


namespace POS
{
    
    
    /// <summary>
    /// The form must be shown with a Login as its Owner, because Load, FormClosed and KEYADD all
    /// cast it or use it.
    /// </summary>
    public class CHOOSEFIRM : System.Windows.Forms.Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataRow dr;

        /// <summary>
        /// These hold the state parsed from the owner's title on Load; date is reused when Enter
        /// rewrites that title.
        /// </summary>
        private string date;
        private string session;
        private string firm;
        string c_gloc, c_location;
        /// <summary>
        /// The owning Login is set in Load and again in FormClosed; KEYADD depends on it being set.
        /// </summary>
        Login frm;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvFirm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

        /// <summary>
        /// This is the title prefix read from the ini file on Load and placed in front of " -&gt; "
        /// when the owner's title is rebuilt.
        /// </summary>
        string alogintext = "";
        
        public CHOOSEFIRM()
        {
            dlac.CreateConnection();
            // The form gets its own connection built from the string DataLAccess prepares; the
            // adapters below open and close it around each Fill.
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        
        private void CHOOSE_FIRM_Load(object sender, System.EventArgs e)
        {
            
            try
            {
                // If the owner is missing or is not a Login, this throws, and the generic handler
                // below shows the message.
                frm = (Login)this.Owner;
                frm.MainMenuStrip.Enabled = false;
                frm.toolStrip1.Enabled = false;


                string title = this.Owner.Text;

                // Only the text after the first "--" is searched for the session. If "--" is
                // absent, IndexOf returns -1 and the slice starts at 0, so the whole title is
                // searched.
                string parts = title.Substring(title.IndexOf("--") + 1);
                Regex rx = new Regex(@"(\d+)[-](\d+)");
                Match ma = rx.Match(parts);

                // The session is the first digits-dash-digits run, such as "5-6"; it is an empty
                // string when nothing matches.
                session = ma.Value;

                // The lazy group takes the text between the first "->" and the following "-@-", so
                // " -> Main-@-" yields "Main" after Trim.
                string pattern = @"->(.*?)-@-";
                Match matc = System.Text.RegularExpressions.Regex.Match(title, pattern);

                firm = matc.Groups[1].Value.Trim();

                IniFile MyIni = new IniFile(@"C:\ZENTETRA\SETTING.ini");

                alogintext = MyIni.IniReadValue("SP", "ALOGINTEXT");

                String Strc2 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(Strc2, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                // When no row matches the parsed firm and session, date keeps its earlier value,
                // which is null on first load.
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    date = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                }

                String str = "select Firm,Session from AUTO_SESSION";
                da = new SqlDataAdapter(str, con);

                dt = new DataTable();
                da.Fill(dt);

                // Setting DataPropertyName binds the two designer columns to the query's Firm and
                // Session fields, so they keep their widths and order.
                dgvFirm.Columns[0].Name = "Firm";
                dgvFirm.Columns[0].DataPropertyName = "Firm";
                dgvFirm.Columns[1].Name = "Session";
                dgvFirm.Columns[1].DataPropertyName = "Session";
                dgvFirm.DataSource = dt;

                // AllowUserToAddRows is false, so Count - 1 is the last data row rather than a
                // blank new-row line.
                if (dgvFirm.Rows.Count > 0)
                {
                    int cc = dgvFirm.Rows.Count - 1;
                    dgvFirm.Rows[cc].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[cc].Cells[0];

                    if (dgvFirm.Rows.Count > 1)
                    {
                        // This scrolls one row further so the selected last row is brought into
                        // view.
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
            }

            catch (System.Data.SqlClient.SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        
        /// <summary>
        /// KeyPreview is true, so this handler sees keys before the grid does; the grid still
        /// receives them afterward.
        /// </summary>
        private void CHOOSE_FIRM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            // F7 repeats the load-time jump to the last row and scroll.
            if (e.KeyCode == Keys.F7)
            {
                if (dgvFirm.Rows.Count > 0)
                {
                    int cc = dgvFirm.Rows.Count - 1;
                    dgvFirm.Rows[cc].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[cc].Cells[0];

                    if (dgvFirm.Rows.Count > 1)
                    {
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
            }

            if (e.KeyCode == Keys.Up)
            {
                moveUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDown();
            }
        }
        
        private void moveUp()
        {
            try
            {
                // Both guards are needed because SelectedCells[0] below throws when the grid is
                // empty or nothing is selected.
                if (dgvFirm.RowCount > 0 && dgvFirm.SelectedRows.Count > 0)
                {
                    int row_count = dgvFirm.Rows.Count;
                    int index = dgvFirm.SelectedCells[0].OwningRow.Index;
                    // The top row has nothing above it, so the method returns there.
                    if (index == 0)
                    { return; }
                    else
                    {
                        int index2 = index--;
                        DataGridViewRowCollection rows = dgvFirm.Rows;
                        dgvFirm.ClearSelection();
                        dgvFirm.Rows[index2].Selected = true;
                        dgvFirm.CurrentCell = dgvFirm.Rows[index2].Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        
        private void moveDown()
        {
            try
            {
                if (dgvFirm.RowCount > 0 && dgvFirm.SelectedRows.Count > 0)
                {
                    int row_count = dgvFirm.Rows.Count;

                    int index = dgvFirm.SelectedCells[0].OwningRow.Index;
                    // The last row has nothing below it, so the method returns there.
                    if (index == row_count - 1)
                    { return; }
                    else
                    {
                        int index2 = index++;
                        DataGridViewRowCollection rows = dgvFirm.Rows;
                        dgvFirm.ClearSelection();
                        dgvFirm.Rows[index2].Selected = true;
                        dgvFirm.CurrentCell = dgvFirm.Rows[index2].Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// This runs on every close, whether by Escape, Enter or otherwise, so the owner's menus
        /// are re-enabled each time.
        /// </summary>
        private void CHOOSE_FIRM_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            frm = (Login)this.Owner;
            frm.MainMenuStrip.Enabled = true;
            frm.toolStrip1.Enabled = true;
            KEYADD();
        }

        private void dgvFirm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This reads the firm and session cells of the row that owns the first
                    // selected cell.
                    if (dgvFirm.SelectedCells.Count > 0)
                    {
                        DataGridViewRow selRow = dgvFirm.SelectedCells[0].OwningRow;
                        // The title is rebuilt in the layout Load parses: with prefix "POS", firm
                        // "Main" and session "5-6", it becomes "POS -> Main-@-Running Date ->" +
                        // date + " " + time + "--5-6", so the next Load reads back "Main" and
                        // "5-6". The date placed here is the value fetched on Load for the firm
                        // and session parsed from the old title.
                        this.Owner.Text = alogintext + " -> " + selRow.Cells[0].Value.ToString() + "-@-Running Date ->" + date + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + selRow.Cells[1].Value.ToString();

                        // This is called only after the owner's title already holds the chosen
                        // firm and session, and before this form closes.
                        frm.RELOGINCURRDATE();

                        // Closing triggers FormClosed, which restores the owner's menus and
                        // shortcuts.
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// This reassigns shortcut keys on the owner's menu items and needs frm to be set first.
        /// Letters with both modifiers go to different items: Ctrl+S is series creation and Alt+S
        /// is bill split, while Ctrl+R is bill refund and Alt+R is transfer receipt.
        /// </summary>
        public void KEYADD()
        {
            frm.createPOSToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.NumPad0 | Keys.Control));
            frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.S | Keys.Control)));
            frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.G | Keys.Control)));
            frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.C | Keys.Control));
            frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.N | Keys.Control));
            frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.U | Keys.Control)));

            frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.NumPad1 | Keys.Control));
            frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.NumPad2 | Keys.Control)));
            frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.NumPad3 | Keys.Control)));
            frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys)(Keys.NumPad4 | Keys.Control));
            frm.billRefundToolStripMenuItem2.ShortcutKeys = ((Keys)(Keys.R | Keys.Control));
            frm.billSplitToolStripMenuItem3.ShortcutKeys = ((Keys)(Keys.S | Keys.Alt));
            frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.NumPad1 | Keys.Alt));

            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.NumPad5 | Keys.Control));
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.NumPad6 | Keys.Control)));
            frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.NumPad7 | Keys.Control)));
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys)(Keys.NumPad8 | Keys.Control));

            frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys)((Keys.I | Keys.Control)));
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.R | Keys.Alt)));
            frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys)((Keys.I | Keys.Alt)));

            frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.NumPad9 | Keys.Control)));
            frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.P | Keys.Control)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout wires the grid's KeyDown to the Enter handler and turns on KeyPreview for the
        /// form-level key handler. Grid headers are hidden and adding rows is disabled, so the grid
        /// shows only the bound data rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHOOSEFIRM));
            this.dgvFirm = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFirm
            // 
            this.dgvFirm.AllowUserToAddRows = false;
            this.dgvFirm.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvFirm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFirm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFirm.ColumnHeadersVisible = false;
            this.dgvFirm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgvFirm.EnableHeadersVisualStyles = false;
            this.dgvFirm.Location = new System.Drawing.Point(2, 12);
            this.dgvFirm.Name = "dgvFirm";
            this.dgvFirm.Size = new System.Drawing.Size(572, 237);
            this.dgvFirm.TabIndex = 0;
            this.dgvFirm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFirm_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Firm";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 400;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Session";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // CHOOSEFIRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(575, 262);
            this.Controls.Add(this.dgvFirm);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CHOOSE_FIRM";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHOOSE FIRM";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CHOOSE_FIRM_FormClosed);
            this.Load += new System.EventHandler(this.CHOOSE_FIRM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CHOOSE_FIRM_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
