/*
 * Windows Forms dialog that lists machine names from the AUTOENROLL table and shows the enroll
 * number stored for whatever name the combo box holds. The constructor takes the connection string
 * from DataLAccess before InitializeComponent wires the events. Load fills the combo box, and each
 * change to its text runs a parameterized lookup that fills txtEnroll. KeyPreview lets the form
 * catch Escape before any control does, and Escape asks for confirmation before closing. The
 * adapter and DataSet fields are replaced on every query.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public class GETENROLL : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;

        private System.ComponentModel.IContainer components;
        private ComboBox cmbMName;
        private TextBox txtEnroll;
        private Label label1;


        public GETENROLL()
        {
            dlac.CreateConnection();
            // Only the connection string is taken from dlac.SqlCon; SqlDataAdapter.Fill opens this
            // closed connection and closes it again after each query.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GETENROLL_Load(object sender, EventArgs e)
        {
            try
            {

                string s = "select Machine_Name from AUTOENROLL";
                da = new SqlDataAdapter(s, con);

                ds = new DataSet();
                da.Fill(ds);

                // If the table has no rows, no data source is set and the combo box stays empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbMName.DataSource = ds.Tables[0];
                    cmbMName.DisplayMember = "Machine_Name";

                    // Clearing the selection makes the box start blank instead of on the first
                    // bound machine name.
                    cmbMName.SelectedIndex = -1;

                }
            }
            catch (SqlException SQLexc)
            {
                MessageBox.Show(SQLexc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
    }

        private void GETENROLL_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        private void GETENROLL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form; Cancel or dismissing the prompt leaves it open.
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {

                    Close();
                }

            }
        }

        private void cmbMName_TextChanged(object sender, EventArgs e)
        {
            try
            {

                string s = "select Enroll_No from AUTOENROLL where Machine_Name=@MachineName";
                da = new SqlDataAdapter(s, con);
                // Typed text also triggers the lookup, and trimming makes "PC1 " match "PC1".
                da.SelectCommand.Parameters.AddWithValue("@MachineName", cmbMName.Text.Trim());

                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // If a machine name appears in several rows, only the first row's Enroll_No is
                    // shown.
                    txtEnroll.Text = ds.Tables[0].Rows[0]["Enroll_No"].ToString();
                }
                else
                {
                    txtEnroll.Text = "";
                }
            }
            catch (SqlException SQLexc)
            {
                // No message is shown on failure; the enroll box is cleared so no number from an
                // earlier name remains.
                SQLexc.ToString();
                txtEnroll.Text = "";
            }
            catch (Exception exc)
            {
                exc.ToString();
                txtEnroll.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbMName = new ComboBox();
            this.txtEnroll = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // cmbMName
            // 
            this.cmbMName.FormattingEnabled = true;
            this.cmbMName.Location = new System.Drawing.Point(106, 28);
            this.cmbMName.Name = "cmbMName";
            this.cmbMName.Size = new System.Drawing.Size(213, 22);
            this.cmbMName.TabIndex = 0;
            this.cmbMName.TextChanged += new EventHandler(this.cmbMName_TextChanged);
            // 
            // txtEnroll
            // 
            this.txtEnroll.Location = new System.Drawing.Point(12, 82);
            this.txtEnroll.Name = "txtEnroll";
            this.txtEnroll.Size = new System.Drawing.Size(307, 22);
            this.txtEnroll.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "PC NAME";
            // 
            // GETENROLL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(331, 143);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEnroll);
            this.Controls.Add(this.cmbMName);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GETENROLL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.GETENROLL_FormClosed);
            this.Load += new EventHandler(this.GETENROLL_Load);
            this.KeyDown += new KeyEventHandler(this.GETENROLL_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
