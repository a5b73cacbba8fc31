/*
 * Provides the shared frame for the filter screens. A derived constructor calls the layout helpers
 * top to bottom, each adding a captioned control at the running y and moving it down, then ends
 * with Finish, which adds the buttons and sizes the window from y. On load, the owner's title
 * gives session, firm and running date, every picker is set to that date, and each SQL list
 * registered by Combo is filled. OK runs the derived ShowReport inside a try that closes the
 * connection afterwards. Escape and Close both ask before closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Common frame of the report filter screens in this folder, in the manner of GroupSale and
    /// StockLedger: firm, session and running date come from the Login owner's title, the lists
    /// are filled on load, the inputs stand one under another, OK hands them to the viewer and
    /// closing asks first.
    /// </summary>
    public class ReportFilter : Form
    {
        /// <summary>
        /// Replaced in the constructor and never opened here; the adapters open and close it as
        /// they fill.
        /// </summary>
        protected SqlConnection con = new SqlConnection();
        protected DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set in OnLoad from the owner's title; null before then, and left null if parsing throws
        /// first.
        /// </summary>
        protected string session, firm, rdate;
        protected RadioButton rbtnDaily, rbtnPeriodically;
        protected DateTimePicker dateTimePicker1, dateTimePicker2;
        protected Button btnOk, btnClose;
        private Label label4;
        /// <summary>
        /// Each entry is the list, its query and whether to preselect the first row, filled in
        /// OnLoad in registration order.
        /// </summary>
        private readonly List<Tuple<ComboBox, string, bool>> lists = new List<Tuple<ComboBox, string, bool>>();
        /// <summary>
        /// Top of the next row: starts at 20, and every Field or Radios call adds 30.
        /// </summary>
        private int y = 20;

        protected const string PosSql = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
        /// <summary>
        /// Sorted on Default_Set descending, so the highest Default_Set row comes first and is
        /// preselected when first is true.
        /// </summary>
        protected const string LocSql = "select Location from APOS_DefaultLocation where Firm=@Firm order by Default_Set desc";
        protected const string ItemSql = "select distinct Item_Code from APOS_PurchaseMaster order by Item_Code";
        protected const string GroupSql = "select distinct GroupCode from APOS_Group_Master";
        protected const string CatSql = "select distinct Item_Code from APOS_Item_Category_Master";
        protected const string BrandSql = "select distinct Brand_Description from APOS_Brand";
        protected const string CustSql = "select Cust_Code from APOS_Customer order by Cust_Code";
        protected const string SuppSql = "select Supplier_Code from APOS_Supplier_Master order by Supplier_Code";
        protected const string EmpSql = "select Employee_Id from AUTO_Employee order by Employee_Id";

        public ReportFilter()
        {
            dlac.CreateConnection();
            // Takes only the connection string, giving this form its own connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            BackColor = SystemColors.ButtonHighlight;
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        // The pickers' display text, read from Value: Mono's picker gives no Text while it has
        // no window handle (the to date is hidden on Daily).
        protected string D1 { get { return dateTimePicker1.Value.ToString(dateTimePicker1.CustomFormat); } }
        protected string D2 { get { return dateTimePicker2.Value.ToString(dateTimePicker2.CustomFormat); } }
        /// <summary>
        /// With no Daily/Periodically choice (Dates(false) or no Dates at all), the screen counts
        /// as daily.
        /// </summary>
        protected bool Daily { get { return rbtnDaily == null || rbtnDaily.Checked; } }
        /// <summary>The type text the viewers compare: "Daily" or "Periodically".</summary>
        protected string Period { get { return Daily ? "Daily" : "Periodically"; } }

        #region Layout
        protected Label Caption(string text)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            // Sits 4 px below the row top so the caption lines up with the taller field.
            l.Location = new Point(18, y + 4);
            l.Text = text;
            Controls.Add(l);
            return l;
        }
        protected T Field<T>(string text, T c) where T : Control
        {
            Caption(text);
            c.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            c.Location = new Point(157, y);
            c.Size = new Size(190, 26);
            // Equals the control count after the caption is added, so tab order follows build
            // order; the first field gets 1.
            c.TabIndex = Controls.Count;
            Controls.Add(c);
            y += 30;
            return c;
        }
        /// <summary>A list filled on load from sql (none when null); first picks the first row, else none.</summary>
        protected ComboBox Combo(string text, string sql, bool first = false)
        {
            ComboBox c = Field(text, new ComboBox());
            c.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            c.AutoCompleteSource = AutoCompleteSource.ListItems;
            // With sql null the list is only laid out; the reference screens fill theirs
            // themselves.
            if (sql != null) { lists.Add(Tuple.Create(c, sql, first)); }
            return c;
        }
        protected ComboBox Choice(string text, params string[] items)
        {
            ComboBox c = Field(text, new ComboBox());
            // Only the given items can be chosen, and the first is selected, so a Choice never
            // reads as empty.
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Items.AddRange(items);
            c.SelectedIndex = 0;
            return c;
        }
        protected TextBox Entry(string text) { return Field(text, new TextBox()); }
        protected DateTimePicker Date(string text)
        {
            DateTimePicker d = Field(text, new DateTimePicker());
            d.Format = DateTimePickerFormat.Custom;
            // The same format D1 and D2 use to render the values.
            d.CustomFormat = "dd MMMM yyyy";
            return d;
        }
        /// <summary>One row of radio buttons in its own panel; the first is checked.</summary>
        protected RadioButton[] Radios(params string[] texts)
        {
            Panel p = new Panel();
            p.Location = new Point(18, y);
            p.Size = new Size(340, 26);
            RadioButton[] r = new RadioButton[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                r[i] = new RadioButton();
                r[i].AutoSize = true;
                r[i].Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                // Buttons share 340 px by integer division: two sit 170 px apart, three 113 px,
                // four 85 px.
                r[i].Location = new Point(i * (340 / texts.Length), 2);
                r[i].Text = texts[i];
                p.Controls.Add(r[i]);
            }
            // The first option is the default, which ShowReport methods rely on when they test
            // index 0.
            r[0].Checked = true;
            Controls.Add(p);
            y += 30;
            return r;
        }
        /// <summary>From/to dates; with period, a Daily/Periodically choice that hides the to date.</summary>
        protected void Dates(bool period)
        {
            if (period)
            {
                RadioButton[] r = Radios("Daily", "Periodically");
                rbtnDaily = r[0];
                rbtnPeriodically = r[1];
            }
            dateTimePicker1 = Date("FROM DATE");
            dateTimePicker2 = Date("TO DATE");
            // Date adds its caption, then its picker, so after the TO DATE row the next-to-last
            // control is that caption.
            label4 = (Label)Controls[Controls.Count - 2];
            if (period)
            {
                // The TO DATE caption and picker show only while Periodically is chosen.
                rbtnDaily.CheckedChanged += (s, e) => { label4.Visible = dateTimePicker2.Visible = !rbtnDaily.Checked; };
                // Daily starts checked and the event fires only on later changes, so both are
                // hidden here.
                label4.Visible = dateTimePicker2.Visible = false;
            }
        }
        protected void Finish(string title)
        {
            btnOk = new Button();
            btnClose = new Button();
            foreach (Button b in new Button[] { btnOk, btnClose })
            {
                b.BackColor = SystemColors.ButtonHighlight;
                b.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
                b.ImageAlign = ContentAlignment.TopCenter;
                b.TextAlign = ContentAlignment.BottomCenter;
                b.Size = new Size(85, 45);
                // Placed after every field in tab order.
                b.TabIndex = Controls.Count;
                Controls.Add(b);
            }
            btnOk.Image = POS.Properties.Resources.save1;
            btnOk.Location = new Point(157, y + 10);
            btnOk.Text = "OK";
            btnOk.Click += (s, e) =>
            {
                // Any exception from ShowReport is caught, so no viewer opens and the screen stays
                // up; the connection is closed in every case.
                try { ShowReport(); }
                catch (SqlException sq) { sq.ToString(); }
                catch (Exception ee) { ee.ToString(); }
                finally { con.Close(); }
            };
            btnClose.Image = POS.Properties.Resources.close_icon1;
            btnClose.Location = new Point(241, y + 10);
            btnClose.Text = "CLOS&E";
            btnClose.Click += (s, e) => AskClose();
            // Leaves room for the 45 px buttons at y+10; with three rows, y is 110, the buttons
            // sit at 120 and the height is 185.
            ClientSize = new Size(375, y + 75);
            Text = title;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // As on the other report screens the owner must be the Login form; any other
                // owner throws here and the lists stay empty.
                Login frm = (Login)Owner;
                string val = Owner.Text;
                // Searches from one past the first "--" (the whole title when there is none) for
                // the first digits-hyphen-digits run; "x--12-13" gives "12-13".
                session = new Regex(@"(\d+)[-](\d+)").Match(val.Substring(val.IndexOf("--") + 1)).Value;
                // Text between the first "->" and the next "-@-", trimmed; it is empty when the
                // pattern is absent.
                firm = Regex.Match(val, @"->(.*?)-@-").Groups[1].Value.Trim();
                int k = val.IndexOf("Running Date ->");
                // Searches from "Running Date ->" when present, else the whole title, for the
                // first digits/digits/digits run.
                rdate = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(k < 0 ? val : val.Substring(k)).Value;
                // Every date on the screen starts on the running date.
                foreach (Control c in Controls)
                {
                    // ParseExact needs a two-digit day and month; a mismatch throws, and the catch
                    // skips the list filling below.
                    if (c is DateTimePicker) { ((DateTimePicker)c).Value = DateTime.ParseExact(rdate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture); }
                }
                foreach (Tuple<ComboBox, string, bool> l in lists)
                {
                    SqlDataAdapter da = new SqlDataAdapter(l.Item2, con);
                    // The parameter is added only where the query uses it; other queries would not
                    // accept it.
                    if (l.Item2.Contains("@Firm"))
                    { da.SelectCommand.Parameters.AddWithValue("@Firm", firm); }
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // An empty result leaves the list without a data source, so its text starts
                    // blank.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        l.Item1.DataSource = ds.Tables[0];
                        l.Item1.DisplayMember = ds.Tables[0].Columns[0].ColumnName;
                        // Preselects the first row when first was asked for; otherwise no row is
                        // selected.
                        l.Item1.SelectedIndex = l.Item3 ? 0 : -1;
                    }
                }
            }
            catch (SqlException sq) { sq.ToString(); }
            catch (Exception ee) { ee.ToString(); }
            finally { con.Close(); }
            // Runs after the filling even when it failed, so derived OnLoad code that follows its
            // base call sees firm and the lists.
            base.OnLoad(e);
        }

        /// <summary>Calls the viewer's data method and shows the viewer.</summary>
        protected virtual void ShowReport() { }

        /// <summary>Empty required input is answered as GSTOUTPUTREPORT answers it.</summary>
        protected bool Need(Control c, string what)
        {
            // Whitespace-only text counts as empty.
            if (c.Text.Trim() == "")
            {
                MessageBox.Show("PLEASE SELECT " + what);
                c.Focus();
                return false;
            }
            return true;
        }

        /// <summary>Opens the ListofUser lookup that f was made for, as ITEMPURCHASE does.</summary>
        protected void Help(ListofUser f, string title, ComboBox pos)
        {
            // Handing over the title and the given list comes before setting the owner and showing
            // the lookup modeless.
            f.TXTData(title, pos);
            f.Owner = this;
            f.Show();
        }
        protected void OnF1(Control c, Action a)
        {
            // Reacts only to F1 on that control; other keys pass through.
            c.KeyDown += (s, e) => { if (e.KeyCode == Keys.F1) { a(); } };
        }

        /// <summary>The company name heading, read as StockLedger reads it.</summary>
        protected string Company()
        {
            // Uses con directly; ShowReport callers run inside Finish's handler, which closes con
            // afterwards.
            SqlDataAdapter da = new SqlDataAdapter("select Company_Name from PCS_INFO", con);
            DataSet ds = new DataSet();
            da.Fill(ds);
            // The first row's name, or "" when PCS_INFO has no rows.
            return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Company_Name"].ToString() : "";
        }

        protected void AskClose()
        {
            // OK closes the form; Cancel keeps it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview makes Escape reach here from any focused control; the base call still
            // runs so KeyDown handlers fire.
            if (e.KeyCode == Keys.Escape) { AskClose(); }
            base.OnKeyDown(e);
        }
    }
}
