/*
 * Shows a borderless dialog that lists pending order numbers for one POS counter and hands the
 * chosen one back to the owning POSBilling form. The caller sets the counter, session, firm and
 * order type through POSDATA before the form loads. Load then works out the location, queries
 * APOS_OrderPrint and binds the results to the combo box. Ok passes the picked number to the
 * owner's GetOrderNo, and Close calls the owner's OrderType with "M-Customer". Both buttons
 * re-enable the owner, which Load disabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS
{
    public class OrderBookingNo : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        public string str;
        /// <summary>
        /// Filled by POSDATA. Load always replaces defloc, so the location passed to POSDATA never
        /// reaches the order query.
        /// </summary>
        public string pos, defloc, assignloc, session, firm, oetype;
        private POSBilling ownerForm;
        int i;
        ToolTip tooltip = new ToolTip();
        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbOBNo;
        private Label label1;
        private Button btnOk;
        private Button btnClose;
        public OrderBookingNo()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Use this constructor whenever the buttons will be clicked, because both handlers call
        /// methods on ownerForm.
        /// </summary>
        public OrderBookingNo(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form is shown, because Load reads these fields. pos copies the combo
        /// box text at call time and does not follow later changes.
        /// </summary>
        public void POSDATA(ComboBox cmb, string ssn, string fm, string loc, string OE)
        {
            pos = cmb.Text;
            session = ssn;
            firm = fm;
            defloc = loc;
            oetype = OE;
        }
        private void OrderBookingNo_Load(object sender, EventArgs e)
        {
            try
            {
                // Makes the dialog act as modal for its owner. The form must be shown with an
                // owner, and both buttons re-enable it before closing.
                Owner.Enabled = false;

                //USER ASSIGN LOCATION
                string MAINLOC = @"select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(MAINLOC, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                // Takes the first row if several locations are flagged as default. If none is
                // flagged, assignloc keeps its earlier value, which is null on a first load.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = row["Location"].ToString();
                }
                
                string LOCASSIGN = @"select Location from APOS_LocationAssign where POS_Code=@pos";
                da = new SqlDataAdapter(LOCASSIGN, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                ds = new DataSet();
                // The connection is closed at this point, so the adapter opens and closes it
                // itself for this fill.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A location assigned to this counter wins over the default location.
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else 
                {
                    defloc = assignloc;
                }

                i = 0;
                // Sorts by the text before the first digit, then by the rest converted to a
                // number. For example, OB2 sorts before OB10, where a plain text sort would put
                // OB10 first.
                string str = @"select Order_No from APOS_OrderPrint where POS_Code=@pos" +
                    " and Order_Status='P' and Location=@loc" +
                    " and Session=@session" +
                    " and Firm=@firm" +
                    " and Order_Type=@oetype order by LEFT(Order_No,PATINDEX('%[0-9]%',Order_No)-1), CONVERT(INT,SUBSTRING(Order_No,PATINDEX('%[0-9]%',Order_No),LEN(Order_No)))";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                da.SelectCommand.Parameters.AddWithValue("@loc", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                da.SelectCommand.Parameters.AddWithValue("@oetype", oetype ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_OrderPrint");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbOBNo.DataSource = ds.Tables[0];
                    cmbOBNo.DisplayMember = "Order_No";
                    // Leaves nothing selected so the user must choose. With no rows the list stays
                    // empty, and Ok will then refuse to continue.
                    cmbOBNo.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ORDER NO.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ORDER NO.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection if an exception left it open. Closing an already closed
                // SqlConnection has no effect.
                con.Close();
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checks Text rather than the selected item, so a typed order number is accepted as
            // well.
            if (string.IsNullOrEmpty(cmbOBNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Order No.", cmbOBNo);
                cmbOBNo.Focus();
                return;
            }
            str = cmbOBNo.Text;
            POSBilling form = new POSBilling();
            ownerForm.GetOrderNo(str);   
            ownerForm.txtCode.Focus();
            Owner.Enabled = true;
            this.Close();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without a pick switches the owner to the "M-Customer" order type instead of
            // loading an order.
            str = "M-Customer";
            POSBilling form = new POSBilling();
            ownerForm.OrderType(str);
            ownerForm.txtCode.Focus();
            Owner.Enabled = true;
            this.Close();
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Enter whichever control has
        /// focus, and focus moves to the next control in tab order. Suppressing the key keeps the
        /// focused control from handling it as well.
        /// </summary>
        private void OrderBookingNo_KeyDown(object sender, KeyEventArgs e) //ACTIVATE ENTER KEY
        {
            if (e.KeyCode == Keys.Return)
			{
				e.SuppressKeyPress=true;
				this.SelectNextControl(this.ActiveControl, true, true, true, true);	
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
        private void InitializeComponent()
        {
            this.cmbOBNo = new ComboBox();
            this.label1 = new Label();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // cmbOBNo
            // 
            this.cmbOBNo.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbOBNo.FormattingEnabled = true;
            this.cmbOBNo.Location = new Point(109, 28);
            this.cmbOBNo.Name = "cmbOBNo";
            this.cmbOBNo.Size = new Size(145, 26);
            this.cmbOBNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(23, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "ORDER NO.";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.White;
            this.btnOk.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = POS.Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(109, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(73, 45);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.White;
            this.btnClose.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(181, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(73, 45);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // OrderBookingNo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 255, 192);
            this.ClientSize = new Size(285, 146);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbOBNo);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderBookingNo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ORDER NO.";
            this.Load += new EventHandler(this.OrderBookingNo_Load);
            this.KeyDown += new KeyEventHandler(this.OrderBookingNo_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	} 
}
