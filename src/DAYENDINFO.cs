/*
 * Shows the day-end records stored for one session and firm in a grid, and lets an Admin-level
 * user delete records from it. On load the form reads the session and firm from its owner window's
 * title, builds a SqlConnection from DataLAccess, and fills the grid through BINDDAYEND. Clicking
 * the image in the eighth column deletes the matching database rows after a confirmation, then
 * rebinds the grid. LevelDATA sets the user level that gates deletion; if it is never called, the
 * level keeps its "Admin" default.
 */
using MANTRA.MFS100;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public class DAYENDINFO : Form
    {
        /// <summary>
        /// Shared by loading, rebinding and deleting; it is created once in the Load handler and
        /// closed after each use.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string firm;
        string session;
        /// <summary>
        /// Starts as "Admin", so deletion is allowed until LevelDATA replaces it.
        /// </summary>
        string userlevel = "Admin";
        string operationaluid = "";

        private IContainer components;
        private DataGridView dgvDAYENDINFO;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewImageColumn Column8;

        public DAYENDINFO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The stored level is later compared with an exact, case-sensitive "Admin" match in the
        /// click handler.
        /// </summary>
        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        private void DAYENDINFO_Load(object sender, EventArgs e)
        {
            try
            {
                // If Owner is null this throws; the general catch shows the message, con stays
                // null, and the finally skips Close.
                string ownerText = this.Owner.Text;
                // IndexOf returns -1 when "--" is absent, so +1 gives 0 and the whole title is
                // searched. For a title "Shop -- 5-6", afterDash is "- 5-6" and the match is
                // "5-6".
                string afterDash = ownerText.Substring(ownerText.IndexOf("--") + 1);
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match = regex.Match(afterDash);
                // Without a match, Value is the empty string, so the query then filters on an
                // empty session.
                session = match.Value;

                // The lazy group captures the shortest text between "->" and the next "-@-". For
                // example, "-> Main Store -@-" gives "Main Store" after Trim.
                string pattern = @"->(.*?)-@-";
                Match matchFirm = System.Text.RegularExpressions.Regex.Match(ownerText, pattern);
                firm = matchFirm.Groups[1].Value.Trim();

                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                BINDDAYEND();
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
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        private void BINDDAYEND()
        {
            try
            {
                // The seven selected columns feed grid columns 0–6 by DataPropertyName, and the
                // rows are ordered by Date.
                string sql = "select MName,Date,DayEndDate,StartTime,EndTime,DayStart,DayEnd from AUTO_DAYENDINFO where Session=@Session and Firm=@Firm order by Date";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                // Fill opens the closed connection itself and leaves it closed again, so no
                // explicit Open is needed here.
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // With auto-generation off, only the designer's eight columns appear, and the
                    // Delete image column at index 7 stays unbound.
                    dgvDAYENDINFO.AutoGenerateColumns = false;
                    dgvDAYENDINFO.Columns[0].Name = "MName";
                    dgvDAYENDINFO.Columns[0].DataPropertyName = "MName";

                    dgvDAYENDINFO.Columns[1].Name = "Date";
                    dgvDAYENDINFO.Columns[1].DataPropertyName = "Date";

                    dgvDAYENDINFO.Columns[2].Name = "DayEndDate";
                    dgvDAYENDINFO.Columns[2].DataPropertyName = "DayEndDate";
                    
                    dgvDAYENDINFO.Columns[3].Name = "StartTime";
                    dgvDAYENDINFO.Columns[3].DataPropertyName = "StartTime";

                    dgvDAYENDINFO.Columns[4].Name = "EndTime";
                    dgvDAYENDINFO.Columns[4].DataPropertyName = "EndTime";

                    dgvDAYENDINFO.Columns[5].Name = "DayStart";
                    dgvDAYENDINFO.Columns[5].DataPropertyName = "DayStart";

                    dgvDAYENDINFO.Columns[6].Name = "DayEnd";
                    dgvDAYENDINFO.Columns[6].DataPropertyName = "DayEnd";

                    dgvDAYENDINFO.DataSource = dt;
                }
                else
                {
                    // Clearing DataSource empties the grid, for example after the last row is
                    // deleted.
                    dgvDAYENDINFO.DataSource = null;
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

        private void dgvDAYENDINFO_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Non-Admin users get the refusal message on any cell content click, not only on
                // the Delete column.
                if (this.userlevel.Equals("Admin"))
                {
                    // Column 7 is the Delete image column, added last in InitializeComponent.
                    if (e.ColumnIndex == 7)
                     {
                        if (MessageBox.Show("Are you sure about to delete?", "DELETE DAY END", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // The condition uses only Date, DayEndDate, Session and Firm, so rows
                            // with different MName values that share these four values are removed
                            // together.
                            string sql = "delete from AUTO_DAYENDINFO where Date=@Date and DayEndDate=@DayEndDate and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(sql, con);
                            // The key is rebuilt by parsing each cell's displayed text with
                            // Convert.ToDateTime under the current culture. Text that does not
                            // parse raises a FormatException, which the general catch shows.
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dgvDAYENDINFO.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(dgvDAYENDINFO.Rows[e.RowIndex].Cells[2].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Rebinds from the database so the grid reflects the deletion.
                            BINDDAYEND();
                        }
                     }
       
                }
                else
                {
                    MessageBox.Show("Ooops... You can't delete");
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

        private void dgvDAYENDINFO_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Removes the default highlight on the first row after each bind.
            dgvDAYENDINFO.ClearSelection();
        }

        private void DAYENDINFO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview is set in InitializeComponent, so Escape reaches the form even while
                // the grid has focus.
                this.Close();
            }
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
        /// The column order here fixes the indexes used elsewhere: columns 0–6 are bound by
        /// BINDDAYEND, and 7 is the Delete image checked in the click handler.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column1Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column2Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column3Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column4Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column5Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column6Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column7Style = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DAYENDINFO));
            this.dgvDAYENDINFO = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewImageColumn();
            ((ISupportInitialize)(this.dgvDAYENDINFO)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDAYENDINFO
            // 
            this.dgvDAYENDINFO.AllowUserToAddRows = false;
            this.dgvDAYENDINFO.AllowUserToDeleteRows = false;
            this.dgvDAYENDINFO.BackgroundColor = Color.FromArgb(192, 255, 192);
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvDAYENDINFO.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvDAYENDINFO.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDAYENDINFO.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dgvDAYENDINFO.Location = new Point(3, 8);
            this.dgvDAYENDINFO.Margin = new Padding(3, 4, 3, 4);
            this.dgvDAYENDINFO.Name = "dgvDAYENDINFO";
            this.dgvDAYENDINFO.Size = new Size(927, 505);
            this.dgvDAYENDINFO.TabIndex = 0;
            this.dgvDAYENDINFO.CellContentClick += new DataGridViewCellEventHandler(this.dgvDAYENDINFO_CellContentClick);
            this.dgvDAYENDINFO.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvDAYENDINFO_DataBindingComplete);
            // 
            // Column1
            // 
            column1Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = column1Style;
            this.Column1.HeaderText = "Machine Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 180;
            // 
            // Column2
            // 
            column2Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = column2Style;
            this.Column2.HeaderText = "Date";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            column3Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = column3Style;
            this.Column3.HeaderText = "DayEnd Date";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 120;
            // 
            // Column4
            // 
            column4Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = column4Style;
            this.Column4.HeaderText = "Start Time";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            column5Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = column5Style;
            this.Column5.HeaderText = "End Time";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            column6Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = column6Style;
            this.Column6.HeaderText = "DayStart";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            column7Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = column7Style;
            this.Column7.HeaderText = "DayEnd";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Delete";
            this.Column8.Image = global::POS.Properties.Resources.delete_dgv_icon;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = DataGridViewTriState.True;
            this.Column8.Width = 60;
            // 
            // DAYENDINFO
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Red;
            this.ClientSize = new Size(933, 518);
            this.Controls.Add(this.dgvDAYENDINFO);
            this.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "DAYENDINFO";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DAYEND INFO";
            this.Load += new EventHandler(this.DAYENDINFO_Load);
            this.KeyDown += new KeyEventHandler(this.DAYENDINFO_KeyDown);
            ((ISupportInitialize)(this.dgvDAYENDINFO)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
