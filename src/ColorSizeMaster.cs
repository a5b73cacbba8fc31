/*
 * Shows the colour and size master lists in two read-only grids and adds new entries to them. BIND
 * reloads both grids from AUTO_Color and AUTO_Size. Each Add button calls ADD with its table,
 * column and text box, and ADD ends by calling BIND so the grids show the stored rows. All
 * database work goes through one connection built from the DataLAccess connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Colours (AUTO_Color) and sizes (AUTO_Size) that sub-items are made of: lists both and
    /// adds new ones.
    /// </summary>
    public partial class ColorSizeMaster : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();

        public ColorSizeMaster()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void BIND()
        {
            try
            {
                DataTable dt = new DataTable();
                // Each grid gets a new DataTable, so a reload replaces the shown rows instead of
                // appending to them.
                new SqlDataAdapter("select Color from AUTO_Color order by Color", con).Fill(dt);
                dgvColor.DataSource = dt;
                DataTable dt1 = new DataTable();
                new SqlDataAdapter("select Size from AUTO_Size order by Size", con).Fill(dt1);
                dgvSize.DataSource = dt1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void ColorSizeMaster_Load(object sender, EventArgs e)
        {
            BIND();
        }

        /// <summary>
        /// Adds the value unless the table already holds it.
        /// </summary>
        private void ADD(string table, string column, TextBox value)
        {
            // Blank or whitespace-only input puts the cursor back in the box and writes nothing.
            if (string.IsNullOrEmpty(value.Text.Trim()))
            {
                value.Focus();
                return;
            }
            try
            {
                // The table and column come from the callers' fixed names, and the value is passed
                // as a parameter. The if not exists guard turns adding an existing value into a
                // silent no-op.
                SqlCommand cmd = new SqlCommand("if not exists(select 1 from " + table + " where " + column + "=@Value) insert into " + table + "(" + column + ") values(@Value)", con);
                cmd.Parameters.AddWithValue("@Value", value.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // This line runs only when the command succeeds, so text that failed to save stays
                // in the box for another try.
                value.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
            // Runs after success and failure alike, so the grids are re-read either way.
            BIND();
        }

        private void btnAddColor_Click(object sender, EventArgs e)
        {
            ADD("AUTO_Color", "Color", txtColor);
        }

        private void btnAddSize_Click(object sender, EventArgs e)
        {
            ADD("AUTO_Size", "Size", txtSize);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
