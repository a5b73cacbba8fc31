/*
 * Collects the parameters for a sale-person-wise report (POS code, a from/to sale person range, a
 * date range and a report type) and hands them to a report form. On load it reads the session,
 * firm and starting date from the owner window's title, then queries the database to fill the POS
 * list. A machine attribute chooses whether that list comes from APOS_SaleInfo or AUTO_CDPOS. The
 * def flag is kept in step with the chosen POS by cmbPOS_TextChanged. Key presses in the sale
 * person boxes open a FormList lookup. The window's own close command is blocked, so closing
 * always goes through a confirmation prompt.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;

namespace POS
{
    public class SalePersonWiseSaleReport : Form
    {
        /// <summary>
        /// One connection is shared by the load handler and cmbPOS_TextChanged, and da/ds are
        /// replaced for every query.
        /// </summary>
        SqlConnection con; SqlDataAdapter da; DataSet ds, dsSName, dsip;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// def starts as "N" and is overwritten from AUTO_CDPOS.PDEFAULT; session and firm come
        /// from the owner's title; rpttype is set only when OK is clicked.
        /// </summary>
        string mname, pcpos, operat, mip, frmdt, todt, session, firm, def = "N", helptext = "", spd, rpttype;
        /// <summary>
        /// Matches SALEPERSONFORM.SETDATA; the combo boxes themselves are passed, not their text.
        /// </summary>
        public delegate void delPassData(ComboBox p, ComboBox fmsale, ComboBox tsale, string fdate, string tdate, string ssn, string fm, string pdef, string rpttp);

        private System.ComponentModel.IContainer components = null;
        private Button btnClose;
        private Button btnOK;
        private GroupBox groupBox1;
        private DateTimePicker dateFrom;
        private ComboBox cmbPOS;
        private Label label2;
        private Label label1;
        private RadioButton rbtnSPB;
        private RadioButton rbtnSPIB;
        private DateTimePicker dateTo;
        private Label label3;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label5;
        private Label label4;
        private RadioButton rbtnSPBI;
        private RadioButton rbtnSPBS;
        public ComboBox cmbTPerson;
        public ComboBox cmbSPerson;

        public SalePersonWiseSaleReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the from person and, when the to person is blank, copies the same code into it, so
        /// picking "S1" alone gives the range S1 to S1.
        /// </summary>
        public void PassFSPCode(string p)
        {
            cmbSPerson.Text = p;
            if (string.IsNullOrEmpty(cmbTPerson.Text.Trim()))
            {
                cmbTPerson.Text = p;
            }
        }
        /// <summary>
        /// Only the to person changes; the from person is left as it is.
        /// </summary>
        public void PassTSPCode(string p)
        {
            cmbTPerson.Text = p;
        }

        /// <summary>
        /// Owner must be set, and its title must hold a d/M/yyyy date. The parsing runs before the
        /// try block, so a missing date throws out of Load instead of showing a message.
        /// </summary>
        private void Sale_PersonWise_SaleReport_Load(object sender, EventArgs e)
        {
            string mt = Owner.Text;
            // IndexOf returns -1 when "--" is absent, which gives Substring(0), the whole title;
            // otherwise the text starts at the second dash, so "...--5-6" yields "-5-6" and the
            // regex picks "5-6".
            string afterDash = mt.Substring(mt.IndexOf("--") + 1);
            // If no digits-hyphen-digits run exists, m1.Value is empty and session becomes an
            // empty string.
            Regex rgx = new Regex(@"(\d+)[-](\d+)");
            Match m1 = rgx.Match(afterDash);
            session = m1.Value;

            // firm is the trimmed text between "->" and the next "-@-", or empty when the title
            // has no such marker.
            string pattern = @"->(.*?)-@-";
            Match s1 = Regex.Match(mt, pattern);
            firm = s1.Groups[1].Value.Trim();

            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The regex accepts any digit counts, but ParseExact with "d/M/yyyy" needs a
            // four-digit year; both pickers start on the same day.
            Regex rDate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match mDate = rDate.Match(mt);
            dateFrom.Value = DateTime.ParseExact(mDate.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            dateTo.Value = DateTime.ParseExact(mDate.Value, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                mname = Environment.MachineName;
                // When no row exists for this machine, spd is "False" and the APOS_SaleInfo branch
                // is used; any other Active text takes the AUTO_CDPOS branch.
                string strmt = "select Active from APOS_Attributes where Attributes='SD POS' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(strmt, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    spd = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    spd = "False";
                }
                if (spd == "False")
                {
                    string p = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    da = new SqlDataAdapter(p, con); da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Binding and selecting index 0 changes the combo text, which raises
                        // TextChanged and so re-reads def for that code.
                        cmbPOS.DataSource = ds.Tables[0];
                        cmbPOS.DisplayMember = ("POS_Code");
                        cmbPOS.SelectedIndex = 0;
                    }
                }
                else
                {
                    string p = "select POSNAME from AUTO_CDPOS where Firm=@Firm";
                    da = new SqlDataAdapter(p, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbPOS.DataSource = ds.Tables[0];
                        cmbPOS.DisplayMember = ("POSNAME");
                        // No POS is preselected here; only the default lookup below fills one in.
                        cmbPOS.SelectedIndex = -1;
                    }

                    // def is set to "Y" first; assigning Text then raises TextChanged, which
                    // reloads def from the same row's PDEFAULT.
                    string p1 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(p1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm); ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        def = "Y";
                        cmbPOS.Text = ds.Tables[0].Rows[0]["POSNAME"].ToString();
                    }
                }
                // The cursor starts in the from sale person box.
                this.ActiveControl = cmbSPerson;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 117", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 121", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after both success and failure; Fill opens and closes the connection
                // itself, so this only makes sure it is shut.
                con.Close();
            }
        }

        /// <summary>
        /// Swallows the SC_CLOSE system command, so the title bar close box, the system menu and
        /// Alt+F4 do nothing; only the confirmed close paths below close the form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of WParam are used by the system, so they are masked off
                    // before comparing with SC_CLOSE.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == SC_CLOSE)
                    {
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Radio buttons map to report codes, and SPBS is the fallback when none of the first
            // three is checked; SPIB is checked at design time.
            if (rbtnSPIB.Checked == true)
            {
                rpttype = "SPIB";
            }
            else if (rbtnSPBI.Checked == true)
            {
                rpttype = "SPBI";
            }
            else if (rbtnSPB.Checked == true)
            {
                rpttype = "SPB";
            }
            else
            {
                rpttype = "SPBS";
            }
            // The dates are sent as the pickers' displayed text in the "dd MMMM yyyy" custom
            // format, not as DateTime values.
            frmdt = dateFrom.Text;
            todt = dateTo.Text;
            // Each click creates and shows a new report window.
            POS.Report.SALEPERSONFORM rpt = new POS.Report.SALEPERSONFORM();
            delPassData delObj = new delPassData(rpt.SETDATA);
            delObj(cmbPOS, cmbSPerson, cmbTPerson, frmdt, todt, session, firm, def, rpttype);
            rpt.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so a POS can only be chosen from the list.
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls. Escape asks before closing,
        /// and Enter is suppressed and moves focus to the next control in tab order.
        /// </summary>
        private void Sale_PersonWise_SaleReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dres = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dres == DialogResult.OK)
                {
                    this.Close();
                }
                if (dres == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

        }

        private void Sale_PersonWise_SaleReport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Recomputes def for the current POS text. It falls back to "N" when no row matches, and
        /// any exception is discarded silently, leaving def as it was.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string p = "select PDEFAULT from AUTO_CDPOS where POSNAME=@POSNAME and Firm=@Firm";
                da = new SqlDataAdapter(p, con);
                da.SelectCommand.Parameters.AddWithValue("@POSNAME", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_CDPOS");
                if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                {
                    def = ds.Tables["AUTO_CDPOS"].Rows[0]["PDEFAULT"].ToString();
                }
                else
                {
                    def = "N";
                }
            }
            catch (SqlException ex)
            {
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

        /// <summary>
        /// Matches FormList.TXTSPDATA, which receives the help key, the firm and the session.
        /// </summary>
        public delegate void delPASSPBSP(string help, string fm, string ssn);
        /// <summary>
        /// Any key press opens a new FormList with help key "SPWR FSP" and this form as owner. The
        /// key itself is not suppressed, so it still reaches the combo.
        /// </summary>
        private void cmbSPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            helptext = "SPWR FSP";
            FormList BSP = new FormList(this);
            delPASSPBSP dlgh;
            dlgh = BSP.TXTSPDATA;
            dlgh(helptext, firm, session);
            BSP.Owner = this;
            BSP.Show();
        }

        /// <summary>
        /// Same as the from box, but with help key "SPWR TSP".
        /// </summary>
        private void cmbTPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            helptext = "SPWR TSP";
            FormList BSP = new FormList(this);
            delPASSPBSP dlgh;
            dlgh = BSP.TXTSPDATA;
            dlgh(helptext, firm, session);
            BSP.Owner = this;
            BSP.Show();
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
        /// Designer layout also wires the Load, KeyDown, TextChanged, KeyPress and Click handlers
        /// used above and sets KeyPreview, which the Escape/Enter handling depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalePersonWiseSaleReport));
            this.groupBox1 = new GroupBox();
            this.cmbTPerson = new ComboBox();
            this.cmbSPerson = new ComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.dateTo = new DateTimePicker();
            this.label3 = new Label();
            this.dateFrom = new DateTimePicker();
            this.cmbPOS = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.rbtnSPB = new RadioButton();
            this.rbtnSPIB = new RadioButton();
            this.btnClose = new Button();
            this.btnOK = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.rbtnSPBI = new RadioButton();
            this.rbtnSPBS = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbTPerson);
            this.groupBox1.Controls.Add(this.cmbSPerson);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dateTo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dateFrom);
            this.groupBox1.Controls.Add(this.cmbPOS);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.SteelBlue;
            this.groupBox1.Location = new Point(12, 66);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(375, 180);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Person Wise Sale Report";
            // 
            // cmbTPerson
            // 
            this.cmbTPerson.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTPerson.FormattingEnabled = true;
            this.cmbTPerson.Location = new Point(188, 85);
            this.cmbTPerson.Name = "cmbTPerson";
            this.cmbTPerson.Size = new Size(152, 26);
            this.cmbTPerson.TabIndex = 8;
            this.cmbTPerson.KeyPress += new KeyPressEventHandler(this.cmbTPerson_KeyPress);
            // 
            // cmbSPerson
            // 
            this.cmbSPerson.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSPerson.FormattingEnabled = true;
            this.cmbSPerson.Location = new Point(188, 57);
            this.cmbSPerson.Name = "cmbSPerson";
            this.cmbSPerson.Size = new Size(152, 26);
            this.cmbSPerson.TabIndex = 7;
            this.cmbSPerson.KeyPress += new KeyPressEventHandler(this.cmbSPerson_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(29, 88);
            this.label5.Name = "label5";
            this.label5.Size = new Size(129, 19);
            this.label5.TabIndex = 7;
            this.label5.Text = "TO SALE PERSON";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(29, 59);
            this.label4.Name = "label4";
            this.label4.Size = new Size(152, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "FROM SALE PERSON";
            // 
            // dateTo
            // 
            this.dateTo.CustomFormat = "dd MMMM yyyy";
            this.dateTo.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTo.Format = DateTimePickerFormat.Custom;
            this.dateTo.Location = new Point(188, 141);
            this.dateTo.Margin = new Padding(3, 4, 3, 4);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new Size(169, 26);
            this.dateTo.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(29, 145);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "TO DATE";
            // 
            // dateFrom
            // 
            this.dateFrom.CustomFormat = "dd MMMM yyyy";
            this.dateFrom.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateFrom.Format = DateTimePickerFormat.Custom;
            this.dateFrom.Location = new Point(188, 113);
            this.dateFrom.Margin = new Padding(3, 4, 3, 4);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new Size(169, 26);
            this.dateFrom.TabIndex = 9;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(188, 29);
            this.cmbPOS.Margin = new Padding(3, 4, 3, 4);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(93, 26);
            this.cmbPOS.TabIndex = 6;
            this.cmbPOS.TextChanged += new EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(29, 116);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "FROM DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(29, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "POS CODE";
            // 
            // rbtnSPB
            // 
            this.rbtnSPB.AutoSize = true;
            this.rbtnSPB.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSPB.ForeColor = Color.Black;
            this.rbtnSPB.Location = new Point(226, 35);
            this.rbtnSPB.Margin = new Padding(3, 4, 3, 4);
            this.rbtnSPB.Name = "rbtnSPB";
            this.rbtnSPB.Size = new Size(54, 23);
            this.rbtnSPB.TabIndex = 3;
            this.rbtnSPB.Text = "SPB";
            this.rbtnSPB.UseVisualStyleBackColor = true;
            // 
            // rbtnSPIB
            // 
            this.rbtnSPIB.AutoSize = true;
            this.rbtnSPIB.Checked = true;
            this.rbtnSPIB.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSPIB.ForeColor = Color.Black;
            this.rbtnSPIB.Location = new Point(12, 35);
            this.rbtnSPIB.Margin = new Padding(3, 4, 3, 4);
            this.rbtnSPIB.Name = "rbtnSPIB";
            this.rbtnSPIB.Size = new Size(59, 23);
            this.rbtnSPIB.TabIndex = 1;
            this.rbtnSPIB.TabStop = true;
            this.rbtnSPIB.Text = "SPIB";
            this.rbtnSPIB.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(284, 253);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(200, 253);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(399, 25);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // rbtnSPBI
            // 
            this.rbtnSPBI.AutoSize = true;
            this.rbtnSPBI.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSPBI.ForeColor = Color.Black;
            this.rbtnSPBI.Location = new Point(121, 35);
            this.rbtnSPBI.Margin = new Padding(3, 4, 3, 4);
            this.rbtnSPBI.Name = "rbtnSPBI";
            this.rbtnSPBI.Size = new Size(59, 23);
            this.rbtnSPBI.TabIndex = 2;
            this.rbtnSPBI.Text = "SPBI";
            this.rbtnSPBI.UseVisualStyleBackColor = true;
            // 
            // rbtnSPBS
            // 
            this.rbtnSPBS.AutoSize = true;
            this.rbtnSPBS.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSPBS.ForeColor = Color.Black;
            this.rbtnSPBS.Location = new Point(325, 35);
            this.rbtnSPBS.Margin = new Padding(3, 4, 3, 4);
            this.rbtnSPBS.Name = "rbtnSPBS";
            this.rbtnSPBS.Size = new Size(62, 23);
            this.rbtnSPBS.TabIndex = 4;
            this.rbtnSPBS.Text = "SPBS";
            this.rbtnSPBS.UseVisualStyleBackColor = true;
            // 
            // SalePersonWiseSaleReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(399, 311);
            this.Controls.Add(this.rbtnSPBS);
            this.Controls.Add(this.rbtnSPBI);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rbtnSPB);
            this.Controls.Add(this.rbtnSPIB);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "SalePersonWiseSaleReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SALE PERSON WISE REPORT";
            this.FormClosed += new FormClosedEventHandler(this.Sale_PersonWise_SaleReport_FormClosed);
            this.Load += new EventHandler(this.Sale_PersonWise_SaleReport_Load);
            this.KeyDown += new KeyEventHandler(this.Sale_PersonWise_SaleReport_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
