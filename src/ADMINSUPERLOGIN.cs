/*
 * Puts a second sign-in in front of a set of POS screens. The caller passes a menu name and
 * company code through ULCode and shows this dialog with a Login form as Owner. On Load the
 * owner's toolbar and main menu are disabled. When the Login button is clicked, the typed user id
 * is looked up in AUTO_Login for that company at level 'T' or 'Admin', and the stored password is
 * decrypted and compared with the typed one; on a match, the screen chosen by the menu name is
 * shown with the same Owner. Whenever the dialog closes, the owner's toolbar and menu are enabled
 * again and KEYADD reassigns the owner's shortcut keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace POS
{
    /// <summary>
    /// Keeps one SqlConnection for its own lookups and a reference to the owning Login form in frm.
    /// ULCode has to be called before the Login button is used, because the click handler reads the
    /// company code and menu name it stores. When menuname matches none of the cases, a click does
    /// nothing.
    /// </summary>
    public class ADMINSUPERLOGIN : Form
    {
        /// <summary>
        /// The empty connection created here is replaced in the constructor before any handler can
        /// run, so the handlers only ever see the rebuilt one.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Source of the connection string; its SqlCon is read once in the constructor, after
        /// CreateConnection has been called.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Order matters here: CreateConnection runs before dlac.SqlCon is read, and con is then
        /// rebuilt from that connection string, so this dialog opens and closes its own
        /// SqlConnection object rather than the one held by dlac. InitializeComponent runs last; it
        /// creates the controls and wires the Load, KeyDown and FormClosed handlers.
        /// </summary>
        public ADMINSUPERLOGIN()
        {
            dlac.CreateConnection();
                 con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Receives keys meant for every child control, because InitializeComponent sets KeyPreview
        /// to true. Escape asks for confirmation before closing. Enter is swallowed and focus moves
        /// to the next tab stop, so the user can go from the user id box to the password box and on
        /// to the Login and Close buttons without the mouse.
        /// </summary>
        private void ADMINSUPERLOGIN_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult r;
                // OK closes the form, which raises FormClosed and hands the owner's menus back;
                // Cancel, or dismissing the box, leaves everything as it was.
                r = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (r == DialogResult.OK)
                {
                    this.Close();
                }
                else
                    if (r == DialogResult.Cancel) { return; }

            }

            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps Enter from reaching the focused control, so the text box
                // does not get the key; the keystroke only moves focus.
                e.SuppressKeyPress = true;
                // Arguments: move forward, stop only at controls with TabStop set, include nested
                // controls such as the two text boxes inside groupBox1, and wrap to the first
                // control after the last. With TabIndex 1 and 2 inside the group box (5), then 6
                // and 7 on the buttons, the order is user id, password, LOGIN, CLOSE.
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }

        }

        /// <summary>
        /// da and ds are replaced on every Login click, so they hold only the adapter and result
        /// set of the most recent password lookup.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// Filled by ULCode. The click handler reads ccode as the company filter of the lookup and
        /// menuname to pick the screen to open; uid and ulevel are kept exactly as they were
        /// passed.
        /// </summary>
        public String uid, ulevel, ccode, menuname;
        /// <summary>
        /// Holds the decrypted form of the last looked-up stored password; it is what the trimmed
        /// typed password is compared against, and it keeps its value after the click.
        /// </summary>
        public string password;
        public string sname;
        /// <summary>
        /// Holds User_Password from the first matching row exactly as stored, before it goes
        /// through EDPassword.Decrypt.
        /// </summary>
        public string getpwd;
        /// <summary>
        /// The owning Login form, captured in Load. The click handler, KEYADD and FormClosed all
        /// dereference it, so this dialog must have a Login form as Owner by the time it loads.
        /// </summary>
        Login frm;
        /// <summary>
        /// Call this before the Login button is used. A null ccode is later sent to the query as an
        /// empty string. A null menuname, or one that matches no case exactly, makes the click
        /// handler run no lookup.
        /// </summary>
        public void ULCode(string uid, string ulevel, string ccode, string menuname)
        {
            this.uid = uid;
            this.ulevel = ulevel;
            this.ccode = ccode;
            this.menuname = menuname;

        }
        /// <summary>
        /// Casts Owner to Login and disables its toolbar and main menu while this dialog is up, so
        /// no other screen can be launched from the owner until the dialog closes. If Owner is
        /// missing or is not a Login, the cast or the member access throws and the catch swallows
        /// it, leaving frm null.
        /// </summary>
        private void ADMINSUPERLOGIN_Load(object sender, EventArgs e)
        {

            try
            {
                frm = (Login)Owner;
                frm.toolStrip1.Enabled = false;
                frm.MainMenuStrip.Enabled = false;
                txtUserID.Focus();
            }
            catch (Exception ex)
            {
                // The exception text is built and dropped; the user sees no message, and the
                // dialog carries on loading.
                ex.ToString();
            }


        }

        /// <summary>
        /// Returns the first open form whose runtime type equals FormType, or null if there is
        /// none. The check uses GetType() ==, so a form of a type derived from FormType does not
        /// count. A form that has been constructed but not yet shown is not in
        /// Application.OpenForms, so it is not found either.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType) { return OpenForm; }
            }
            return null;
        }

        /// <summary>
        /// Runs the same lookup for every recognised menuname and differs only in the screen opened
        /// afterwards. The cases are separate if statements rather than else-if, but each compares
        /// against a different full string, so at most one runs per click. On a correct password
        /// the chosen screen is shown with this dialog's Owner, the owner is enabled, shortcuts are
        /// set and the dialog closes. On a wrong password the password box is cleared and focused.
        /// An id with no matching row ends in the general catch at the bottom.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {

                // This menu name opens BillHistory, and only when no BillHistory is already open;
                // the same guarded pattern is used for DiscountMaster, LocationMaster, CustomerGC,
                // ItemQuantity and VSSUMMARY.
                if (menuname == "IUR-Item Utilization Report")
                {
                    // Matches the typed id either as typed or in its encrypted form, so a row is
                    // found whichever way its User_Id is stored. Only rows for the current company
                    // whose User_Level is 'T' or 'Admin' qualify; an id at any other level returns
                    // no row and is treated the same as an unknown id.
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    // The id is trimmed first, so " sup " and "sup" look up the same row.
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    // The same trimmed id run through EDPassword.Encrypt, for rows that keep the
                    // id in encrypted form; equality can only succeed if Encrypt returns the same
                    // text for the same input on each call.
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    // The ?? gives the parameter a value even when ULCode was never given a
                    // company; an empty company code then only matches rows whose Company_Code is
                    // empty.
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");

                    ds = new DataSet();
                    // The connection is opened only for the Fill and closed straight after it,
                    // before the row is read; the finally block closes it again in case Fill
                    // threw.
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    // Takes the first row only. With no matching row, Rows[0] throws
                    // IndexOutOfRangeException, which the general catch reports as "Incorrect User
                    // Id". With several matching rows, for example one plain and one encrypted id,
                    // the rows after the first are ignored.
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    // Any exception from Decrypt also lands in the general catch and is shown as
                    // an incorrect user id, with the id box cleared.
                    password = CLASS.EDPassword.Decrypt(getpwd);

                    // Only the typed password is trimmed; the decrypted value is compared as it
                    // is, with ordinal, case-sensitive ==. So "Abc" does not match "abc", and a
                    // stored password with trailing spaces can never match the trimmed input.
                    if (txtPassword.Text.Trim() == password)
                    {
                        // The new instance is built before the open check and is shown only when
                        // no BillHistory is open yet.
                        BillHistory ss = new BillHistory();
                        if (IsFormAlreadyOpen(typeof(BillHistory)) == null)
                        {
                            // The new screen takes the Login form as owner, not this dialog, so it
                            // stays tied to the main form after this dialog closes.
                            ss.Owner = this.Owner;
                            ss.Show();
                            // The owner's toolbar and menu are enabled and the shortcuts are set
                            // before Close. FormClosed then does the same again with the same
                            // values, so the second pass changes nothing.
                            frm.toolStrip1.Enabled = true;
                            frm.MainMenuStrip.Enabled = true;

                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            // When a BillHistory is already open, this dialog stays open and the
                            // owner's toolbar and menu stay disabled until the user closes the
                            // dialog.
                            ss.BringToFront();
                            ss.Focus();
                        }
                    }
                    else
                    {
                        // Wrong password: only the password box is reset, so the user id stays
                        // filled in for another try.
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // Second guarded case: it opens DiscountMaster only if Application.OpenForms holds
                // none yet. The lookup and password rule repeat the BillHistory case, so a change
                // to the query or the comparison has to be made in every case to keep them in
                // step.
                if (menuname == "D-Discount Master")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        DiscountMaster ss = new DiscountMaster();
                        // Only an open form whose type is exactly DiscountMaster blocks this; the
                        // fresh instance ss is not counted, because it has not been shown.
                        if (IsFormAlreadyOpen(typeof(DiscountMaster)) == null)
                        {
                            ss.Owner = this.Owner;
                            ss.Show();
                            frm.toolStrip1.Enabled = true;
                            frm.MainMenuStrip.Enabled = true;
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            // With a DiscountMaster already open, the dialog remains, and a second
                            // click on Login repeats the whole lookup and reaches this same branch
                            // again.
                            ss.BringToFront();
                            ss.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }



                // Worked example: with menuname "LM-Location Master", ccode "C1", id "sup" and a
                // matching row whose password decrypts to "1234", typing "1234 " passes because
                // the trailing space is trimmed, and a LocationMaster opens unless one already is
                // open.
                if (menuname == "LM-Location Master")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");

                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        LocationMaster ls = new LocationMaster();
                        if (IsFormAlreadyOpen(typeof(LocationMaster)) == null)
                        {
                            ls.Owner = this.Owner;
                            ls.Show();
                            frm.toolStrip1.Enabled = true;
                            frm.MainMenuStrip.Enabled = true;
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            ls.BringToFront();
                            ls.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // This case has no open check, so every successful login through this menu name
                // shows another RePrintBill; logging in twice gives two RePrintBill windows.
                if (menuname == "BP-Bill Reprint")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        RePrintBill striv = new RePrintBill();
                        // Owner is copied from this dialog before Show, so the reprint window
                        // belongs to the Login form.
                        striv.Owner = this.Owner;
                        striv.Show();

                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // PurchaseOrder opens without an open check. Its Owner is the Login form, so
                // Windows minimises and closes it together with that form, not with this dialog.
                if (menuname == "PO-Purchase Order")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        PurchaseOrder strip = new PurchaseOrder();
                        strip.Owner = this.Owner;
                        strip.Show();

                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // Wastage is shown modelessly with Show, so the handler carries straight on to
                // re-enable the owner and close this dialog while Wastage stays open.
                if (menuname == "WS-Wastage")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        Wastage striv = new Wastage();
                        striv.Owner = this.Owner;
                        striv.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // ReturnForm is opened for this name. The if tests after this case still run after
                // Close has been called, but none of them can match, because menuname is not
                // changed inside the handler.
                if (menuname == "RE-Return")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();
                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        ReturnForm raj = new ReturnForm();
                        raj.Owner = this.Owner;
                        raj.Show();

                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }
                // PhysicalStock is opened for "PS-Physical Stock". That text differs from
                // "PSR-Physical Stock Report" further down, which opens PhysicalStockReport;
                // whole-string comparison keeps the two apart.
                if (menuname == "PS-Physical Stock")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        PhysicalStock stock = new PhysicalStock();
                        stock.Owner = this.Owner;
                        stock.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // DayBookMngt. An id that exists at a level other than 'T' or 'Admin' returns no
                // row here, so the user sees "Incorrect User Id", the same as for an id that does
                // not exist.
                if (menuname == "DB-Day Book Transaction")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        DayBookMngt book = new DayBookMngt();
                        book.Owner = this.Owner;
                        book.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                #region Summary


                // Start of the Summary region. CustomerGC is opened only when none is open, as in
                // the three cases near the top; in this region only ItemQuantity and VSSUMMARY,
                // right after this case, share that check.
                if (menuname == "CGCR-Customer GC Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        CustomerGC gc = new CustomerGC();
                        if (IsFormAlreadyOpen(typeof(CustomerGC)) == null)
                        {
                            gc.Owner = this.Owner;
                            gc.Show();
                            frm.toolStrip1.Enabled = true;
                            frm.MainMenuStrip.Enabled = true;
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            gc.BringToFront();
                            gc.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // ItemQuantity, guarded. Because da, ds, getpwd and password are fields, after
                // this click they keep this lookup's results until the next click replaces them.
                if (menuname == "IQR-Item Quantity Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        ItemQuantity quan = new ItemQuantity();
                        if (IsFormAlreadyOpen(typeof(ItemQuantity)) == null)
                        {
                            quan.Owner = this.Owner;
                            quan.Show();
                            frm.toolStrip1.Enabled = true;
                            frm.MainMenuStrip.Enabled = true;
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            quan.BringToFront();
                            quan.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }

                // VSSUMMARY is the last screen guarded by IsFormAlreadyOpen; every case after it
                // shows a new instance on each successful login.
                if (menuname == "VST-Vat Sat Tax")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {
                        VSSUMMARY gc = new VSSUMMARY();
                        if (IsFormAlreadyOpen(typeof(VSSUMMARY)) == null)
                        {
                            gc.Owner = this.Owner;
                            gc.Show();
                            frm.toolStrip1.Enabled = true;
                            frm.MainMenuStrip.Enabled = true;
                            KEYADD();
                            this.Close();
                        }
                        else
                        {
                            gc.BringToFront();
                            gc.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }
                // One of four menu names starting with "SR-". This one opens DailySaleReport; the
                // others open SaleRegister, SaleRegisterTaxReport and SalesRegisterTimeWise, and
                // each needs its full text to match.
                if (menuname == "SR-Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        DailySaleReport sale = new DailySaleReport();
                        sale.Owner = this.Owner;
                        sale.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // CashCreditSaleReport. After a wrong password the user id stays as typed, so
                // pressing Enter in the emptied password box, once it is filled again, moves focus
                // on to the Login button for a retry.
                if (menuname == "CCSR-Cash Credit Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        CashCreditSaleReport cash = new CashCreditSaleReport();
                        cash.Owner = this.Owner;
                        cash.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // "BH-Bill History" opens ItemBillHistory, while BillHistory itself is opened by
                // the "IUR-Item Utilization Report" case at the top; which screen a name leads to
                // is set only by these string comparisons.
                if (menuname == "BH-Bill History")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        ItemBillHistory itemp = new ItemBillHistory();
                        itemp.Owner = this.Owner;
                        itemp.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // SaleRegister is opened only for the exact text "SR-Sale Register"; the variants
                // with a bracketed suffix below are separate cases, because == compares the whole
                // string.
                if (menuname == "SR-Sale Register")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        SaleRegister sr = new SaleRegister();
                        sr.Owner = this.Owner;
                        sr.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // SaleRegisterTaxReport. The brackets in the name are ordinary characters; nothing
                // is parsed out of the name, which is only compared.
                if (menuname == "SR-Sale Register(Tax)")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        SaleRegisterTaxReport st = new SaleRegisterTaxReport();
                        st.Owner = this.Owner;
                        st.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // SalePersonWiseSaleReport. The lookup depends on Company_Code, so a supervisor id
                // that is valid only for another company returns no row here and is reported as an
                // incorrect user id.
                if (menuname == "SPSR-Sale Person Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        SalePersonWiseSaleReport st = new SalePersonWiseSaleReport();
                        st.Owner = this.Owner;
                        st.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // DiscountRegister. The adapter is built while con is closed and Fill is called
                // after con.Open, so Fill uses the open connection and leaves it open until the
                // Close on the following line.
                if (menuname == "DR-Discount Register")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        DiscountRegister discount = new DiscountRegister();
                        discount.Owner = this.Owner;
                        discount.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // The "TCR-" prefix is shared with "TCR-Transaction Checklist Report" further
                // down; this full name opens DailyTaxCollection.
                if (menuname == "TCR-Tax Collection Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        DailyTaxCollection saletax = new DailyTaxCollection();
                        saletax.Owner = this.Owner;
                        saletax.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }



                // Matches only this exact text, spelling and bracketed suffix included; the caller
                // has to pass the identical string, or no case runs and the click does nothing.
                if (menuname == "SR-Sale Regsiter(Time Wise)")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        SalesRegisterTimeWise sales = new SalesRegisterTimeWise();
                        sales.Owner = this.Owner;
                        sales.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // CashierCollectionSummary. The ordinal comparison treats every character,
                // including case and inner spaces, as significant; only the leading and trailing
                // spaces of the typed password are dropped.
                if (menuname == "CCS-Cashier Collection Summary")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        CashierCollectionSummary ccs = new CashierCollectionSummary();
                        ccs.Owner = this.Owner;
                        ccs.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // DailyCancelledBillReport. If the new form's constructor or Show throws, control
                // jumps to the general catch: this dialog stays open with the id box cleared, and
                // the owner stays disabled.
                if (menuname == "DCB-Daily Cancelled Bill")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        DailyCancelledBillReport dcb = new DailyCancelledBillReport();
                        dcb.Owner = this.Owner;
                        dcb.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // BillOperationReport. KEYADD, which runs here before Close, gives the owner's
                // billOperationToolStripMenuItem4 the Ctrl+NumPad4 shortcut.
                if (menuname == "BOR-Bill Operation Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        BillOperationReport bor = new BillOperationReport();
                        bor.Owner = this.Owner;
                        bor.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // BillModifiedReport. The stored password is only ever compared after
                // CLASS.EDPassword.Decrypt, never as stored, so User_Password has to hold values
                // that Decrypt can turn back into the plain password.
                if (menuname == "BMR-Bill Modify Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        BillModifiedReport bmr = new BillModifiedReport();
                        bmr.Owner = this.Owner;
                        bmr.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // GroupSale. ds is replaced by a new DataSet on each click, so its AUTO_Login
                // table never carries rows from an earlier lookup.
                if (menuname == "GSR-Group Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        GroupSale gs = new GroupSale();
                        gs.Owner = this.Owner;
                        gs.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // CategorySale. ulevel and uid from ULCode play no part in the check; only the
                // typed id, the typed password and ccode do.
                if (menuname == "CSR-Category Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        CategorySale cs = new CategorySale();
                        cs.Owner = this.Owner;
                        cs.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // BrandGroup. Both text boxes are read when the button is clicked, not while
                // typing, so editing them between clicks takes effect on the next click.
                if (menuname == "BGR-Brand Group Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        BrandGroup bg = new BrandGroup();
                        bg.Owner = this.Owner;
                        bg.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // BrandSale. The row is read by the column name User_Password, so the query's
                // select list and this indexer have to stay in step.
                if (menuname == "BSR-Brand Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        BrandSale bs = new BrandSale();
                        bs.Owner = this.Owner;
                        bs.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // CustomerWiseSale. The table name given to Fill is the one used to read it back;
                // if one were renamed without the other, ds.Tables would return null and the next
                // member access would throw into the general catch.
                if (menuname == "CWSR-Customer Wise Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        CustomerWiseSale cws = new CustomerWiseSale();
                        cws.Owner = this.Owner;
                        cws.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }



                // BillWiseMargin. Trace: id "s1" has 'Admin' rows in company "A" and in company
                // "B", and ccode is "A"; only the company A row is returned, and its password is
                // the one compared.
                if (menuname == "BWMR-Bill Wise Margin Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        BillWiseMargin bwm = new BillWiseMargin();
                        bwm.Owner = this.Owner;
                        bwm.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // BillWiseLOTMargin. The dialog title reads "ADMIN LOGIN" whatever screen is
                // requested; menuname only decides which screen opens after success.
                if (menuname == "BWLMR-Bill Wise Lot Margin Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        BillWiseLOTMargin bwlm = new BillWiseLOTMargin();
                        bwlm.Owner = this.Owner;
                        bwlm.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // CustomerLedger. Leaving the dialog with Escape or Close instead of logging in
                // still runs FormClosed, so the owner's menus come back even though no screen
                // opened.
                if (menuname == "CLR-Customer Ledger Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        CustomerLedger csl = new CustomerLedger();
                        csl.Owner = this.Owner;
                        csl.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // CustomerAmount. Its local csl has the same name as the one in the CustomerLedger
                // case; each is scoped to its own if block, so they do not clash.
                if (menuname == "CAR-Customer Amount Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        CustomerAmount csl = new CustomerAmount();
                        csl.Owner = this.Owner;
                        csl.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // StockLedger. Show returns at once, so StockLedger is already visible when this
                // dialog closes and the owner's menus are enabled.
                if (menuname == "SLR-Stock Ledger Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        StockLedger stock = new StockLedger();
                        stock.Owner = this.Owner;
                        stock.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // QuantityonHand. Wrong-password trace: the stored value decrypts to "9876" and
                // the user types "987"; the values differ, the message is shown, the password box
                // is emptied and focused, and the dialog stays open.
                if (menuname == "QOHR-Quantity On Hand Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        QuantityonHand quantityonhand = new QuantityonHand();
                        quantityonhand.Owner = this.Owner;
                        quantityonhand.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // PurchaseSupplier is opened for "PSR-Purchase Supplier Report"; the other PSR-
                // name, for the physical stock report, is a separate case further down.
                if (menuname == "PSR-Purchase Supplier Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        PurchaseSupplier purchase = new PurchaseSupplier();
                        purchase.Owner = this.Owner;
                        purchase.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // ItemWisePurchaseEntry. The query runs synchronously on the UI thread, so the
                // dialog does not respond while Fill waits for the database.
                if (menuname == "IWPER-Item Wise Purchase Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        ItemWisePurchaseEntry itemp = new ItemWisePurchaseEntry();
                        itemp.Owner = this.Owner;
                        itemp.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // ReceiptIssueSummary. If the server cannot be reached, con.Open raises an
                // SqlException; it is caught below without a message, and the dialog stays as it
                // was.
                if (menuname == "RISR-Receipt Issue Summary Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        ReceiptIssueSummary ris = new ReceiptIssueSummary();
                        ris.Owner = this.Owner;
                        ris.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // StockItemCheckList. On success, the new screen and the owner's menus become
                // usable within the same click; no further confirmation is asked.
                if (menuname == "SICR-Stock Item Check Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        StockItemCheckList sicr = new StockItemCheckList();
                        sicr.Owner = this.Owner;
                        sicr.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // StockStatus is opened for "SSPR-Stock Status Purchase Report"; StockStatusOnDate
                // and StockStatusSaleRate have their own menu names further down.
                if (menuname == "SSPR-Stock Status Purchase Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        StockStatus ss = new StockStatus();
                        ss.Owner = this.Owner;
                        ss.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // PhysicalStockReport is opened for "PSR-Physical Stock Report"; the "PS-Physical
                // Stock" name near the top opens PhysicalStock instead.
                if (menuname == "PSR-Physical Stock Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        PhysicalStockReport phr = new PhysicalStockReport();
                        phr.Owner = this.Owner;
                        phr.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // StockRegister. Trimming is applied to the text of both boxes, but not to ccode
                // or menuname, which are used exactly as ULCode received them.
                if (menuname == "SRR-Stock Register Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        StockRegister sgr = new StockRegister();
                        sgr.Owner = this.Owner;
                        sgr.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // DaysStock. A user at level 'T' in this company passes the level filter just as
                // an 'Admin' user does; after the lookup, nothing treats the two levels
                // differently.
                if (menuname == "DSR-Day Stock Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        DaysStock dayStock = new DaysStock();
                        dayStock.Owner = this.Owner;
                        dayStock.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // StockStatusOnDate. Each case builds its own adapter on the shared con field, and
                // da holds only the adapter of the current click.
                if (menuname == "SSORD-Stock Status On Date Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        StockStatusOnDate sso = new StockStatusOnDate();
                        sso.Owner = this.Owner;
                        sso.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // SalePurchaseConsolidate. The dialog closes only on the success path; after a
                // wrong password the owner stays disabled until the user gets it right or closes
                // the dialog.
                if (menuname == "SPCR-Sale Purchase Consolidate Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        SalePurchaseConsolidate spc = new SalePurchaseConsolidate();
                        spc.Owner = this.Owner;
                        spc.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // TransactionChecklist is opened for "TCR-Transaction Checklist Report", the
                // second of the two TCR- names.
                if (menuname == "TCR-Transaction Checklist Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        TransactionChecklist tc = new TransactionChecklist();
                        tc.Owner = this.Owner;
                        tc.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // TransactionRegister. The company filter comes from ccode as given to ULCode;
                // calling ULCode again with another code changes which rows the next click can
                // match.
                if (menuname == "TRR-Transaction Register Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        TransactionRegister tr = new TransactionRegister();
                        tr.Owner = this.Owner;
                        tr.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // BelowReorder. A new instance is created on each successful login, and nothing
                // here checks for an earlier BelowReorder window.
                if (menuname == "BRR-Below Reorder Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        BelowReorder br = new BelowReorder();
                        br.Owner = this.Owner;
                        br.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // StockWithSale. Its local ss has the same name as the locals in the BillHistory,
                // DiscountMaster and StockStatus cases; each is scoped to its own block.
                if (menuname == "SWSR-Stock With Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        StockWithSale ss = new StockWithSale();
                        ss.Owner = this.Owner;
                        ss.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }



                // SupplierWiseItems. It is shown with the Login form as owner and stays open after
                // this dialog is gone.
                if (menuname == "SWIR-Supplier Wise Item Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        SupplierWiseItems swi = new SupplierWiseItems();
                        swi.Owner = this.Owner;
                        swi.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }

                // StockStatusSaleRate is opened for "SSSR-Stock Status Sale Report".
                if (menuname == "SSSR-Stock Status Sale Report")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        StockStatusSaleRate sssr = new StockStatusSaleRate();
                        sssr.Owner = this.Owner;
                        sssr.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }


                // SPTAX is opened for "SPT-Sale Purchase Tax", the last case. If menuname matched
                // nothing above, the try block ends with no query, no message and no close.
                if (menuname == "SPT-Sale Purchase Tax")
                {
                    string adminlogin = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(adminlogin, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EncUserId", CLASS.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow dr = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = dr["User_Password"].ToString();

                    password = CLASS.EDPassword.Decrypt(getpwd);

                    if (txtPassword.Text.Trim() == password)
                    {

                        SPTAX spt = new SPTAX();
                        spt.Owner = this.Owner;
                        spt.Show();
                        frm.toolStrip1.Enabled = true;
                        frm.MainMenuStrip.Enabled = true;
                        KEYADD();
                        this.Close();

                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                #endregion
            }

            catch (SqlException sq)
            {

                // Database errors are caught here, apart from the general case: nothing is shown,
                // both text boxes keep their contents, and the finally block closes the
                // connection.
                sq.ToString();

            }

            catch (Exception ef)
            {
                ef.ToString();
                // Any other failure, including an empty result at Rows[0] and exceptions from
                // Encrypt, Decrypt or a screen's constructor, is reported as an incorrect user id.
                // The id box is cleared and focused, while the password text stays as typed.
                MessageBox.Show("Incorrect User Id");
                txtUserID.Text = "";
                txtUserID.Focus();
            }
            finally
            {
                // Closes con on every path. Closing an SqlConnection that is already closed does
                // nothing, so the per-case Close calls and this one do not conflict.
                con.Close();
            }
        }

        public void KEYADD()
        {
            // ShortcutKeys joins a key and a modifier with a bitwise OR; Keys.NumPad0 |
            // Keys.Control means Ctrl with the keypad 0, not the 0 on the top row.
            frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
            frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
            frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
            frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
            frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
            frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;
            frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
            frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;
            frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
            frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;
            frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.R | Keys.Control;
            // Alt+S here and Ctrl+S on createSeriesToolStripMenuItem are different combinations,
            // so both items can be reached.
            frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.S | Keys.Alt;
            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;
            frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;
            frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
            frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;
            frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
            frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;

        }


        /// <summary>
        /// OK closes the dialog and FormClosed re-enables the owner; Cancel, or closing the message
        /// box, leaves the dialog open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult r;
            r = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (r == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs however the dialog closes: Escape, the Close button, the toolbar icon or a
        /// successful login. It hands the owner's toolbar and menu back and sets the shortcuts
        /// again. It relies on frm being set, which happens only when Load found a Login owner.
        /// </summary>
        private void ADMINSUPERLOGIN_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm.toolStrip1.Enabled = true;
            frm.MainMenuStrip.Enabled = true;
            txtUserID.Focus();
            KEYADD();
        }

        /// <summary>
        /// The same confirmation as the CLOSE button, reached from the toolbar icon.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult r;
            r = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (r == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Designer container. InitializeComponent adds nothing to it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnClose;
        private GroupBox groupBox1;
        private TextBox txtPassword;
        private TextBox txtUserID;
        private Label label2;
        private Label label1;
        private Button btnLogin;
        /// <summary>
        /// This dialog's own toolbar; it is separate from the owner's frm.toolStrip1, which Load
        /// disables.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label3;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets Form release the
        /// controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size dialog centred on screen, with no minimise or maximise button. It
        /// holds user id and password boxes in a group box, the password masked with the system
        /// password character, LOGIN and CLOSE buttons, and a toolbar whose Close icon uses the
        /// same confirmation as the button. The &amp; in "CLOS&amp;E" makes Alt+E press CLOSE.
        /// KeyPreview is set so KeyDown sees keys before the focused control. Load, KeyDown and
        /// FormClosed are wired to the handlers above; without that wiring the owner would never be
        /// disabled or re-enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtUserID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.SteelBlue;
            this.groupBox1.Location = new System.Drawing.Point(21, 41);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(320, 104);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Login";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(120, 55);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(173, 27);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtUserID
            // 
            this.txtUserID.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtUserID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserID.Location = new System.Drawing.Point(120, 27);
            this.txtUserID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(173, 27);
            this.txtUserID.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(19, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "PASSWORD";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(19, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "USER ID";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(225, 153);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 45);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "CLOS&E";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Image = global::POS.Properties.Resources.ok;
            this.btnLogin.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLogin.Location = new System.Drawing.Point(141, 153);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(85, 45);
            this.btnLogin.TabIndex = 6;
            this.btnLogin.Text = "LOGIN";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(368, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(18, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(253, 14);
            this.label3.TabIndex = 10;
            this.label3.Text = "**Enter Supervisor Id and Password for login";
            // 
            // ADMINSUPERLOGIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(368, 243);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnLogin);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ADMINSUPERLOGIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ADMIN LOGIN";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ADMINSUPERLOGIN_FormClosed);
            this.Load += new System.EventHandler(this.ADMINSUPERLOGIN_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ADMINSUPERLOGIN_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
