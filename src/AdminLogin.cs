/*
 * Runs a supervisor check before a module form is opened inside the Login MDI parent. A caller
 * passes the target module and company code through ULCode; Load then disables the parent's main
 * menu and toolbar until the check ends. On LOGIN, the typed user id is looked up in AUTO_Login,
 * both as typed and encrypted, among level T or Admin users of that company. The stored password
 * is decrypted and compared with the typed one, and on a match the form named by menuname opens as
 * an MDI child. A success, or closing this dialog, re-enables the parent's menus and reassigns its
 * shortcut keys through KEYADD.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using POS.CLASS;

namespace POS
{
    public partial class AdminLogin : Form
    {
        /// <summary>
        /// Placeholder connection; the constructor replaces it with one built from DataLAccess's
        /// connection string, and every query in button1_Click runs on it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Adapter and DataSet are rebuilt on each LOGIN click, so nothing from a previous attempt
        /// is reused.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// uid, ulevel, ccode and menuname are set by ULCode before the form is shown; menuname
        /// picks which module opens and ccode limits the lookup to one company. password holds the
        /// decrypted stored password and getpwd its raw column value.
        /// </summary>
        public string uid,ulevel,ccode,menuname, password,sname,getpwd;
        /// <summary>
        /// The MDI parent cast to Login, captured in Load so later handlers can reach its toolbar
        /// and menu items; it is null until Load has run.
        /// </summary>
        Login frm;
        public delegate void delSName(string name);
        public AdminLogin()
        {
            // CreateConnection must run first so that SqlCon exists when its connection string is
            // copied on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // Designer setup runs after the connection is ready, so no control event can fire
            // before a usable connection exists.
            InitializeComponent();
        }
        /// <summary>
        /// Scans Application.OpenForms for a form whose exact runtime type equals FormType and
        /// returns the first match, or null. Subclasses do not match, because GetType is compared
        /// with ==, not IsAssignableFrom.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            return null;
        }
        protected override void WndProc(ref Message m)
        {

            // 0x0112 is the Win32 WM_SYSCOMMAND message; its WParam carries the system command
            // with the low four bits used by the system, so they are masked off before comparing.
            switch (m.Msg)
            {
                case 0x0112:
                    // 0xF010 is SC_MOVE. For example, a WParam of 0xF012 gives 0xF012 & 0xFFF0 =
                    // 0xF010, so that command is swallowed as well. The effect is that the dialog
                    // cannot be dragged by its title bar or moved from the system menu.
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                    {
                        // Returning without calling base.WndProc drops the message entirely; every
                        // other system command, such as close, falls through to the default
                        // handling below.
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Must be called before the user presses LOGIN: with menuname unset no branch matches and
        /// the click does nothing, and with ccode unset the query uses an empty company code.
        /// </summary>
        public void ULCode(string uid,string ulevel, string ccode, string menuname)
        {
            this.uid = uid;
            this.ulevel = ulevel;
            this.ccode = ccode;
            this.menuname = menuname;

        }
        private void AdminLogin_Load(object sender, EventArgs e)
        {
            // Locks the parent's main menu and toolbar so no other module can be opened while this
            // dialog is up; FormClosed, or a successful login, turns them back on.
            MdiParent.MainMenuStrip.Enabled = false;
            // Requires the MDI parent to be a Login form; any other parent makes this cast throw,
            // and a form without an MDI parent fails on the line above.
            frm = (Login)MdiParent;
            frm.toolStrip1.Enabled = false;
            // Puts the cursor in the user id box, which is first in the tab order (TabIndex 1),
            // with the password box after it.
            txtUserID.Focus();
        }

        /// <summary>
        /// Binds the typed id twice, trimmed and as-is through EDPassword.Encrypt, so the query
        /// matches rows that store the id in either form. A null from Encrypt, or a null ccode, is
        /// replaced with an empty string.
        /// </summary>
        private void AddLoginParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@UserId", txtUserID.Text.Trim());
            cmd.Parameters.AddWithValue("@EncUserId", EDPassword.Encrypt(txtUserID.Text.Trim()) ?? "");
            cmd.Parameters.AddWithValue("@CompanyCode", ccode ?? "");
        }

        /// <summary>
        /// Each if block below compares menuname with one fixed module string; they are separate
        /// ifs, but the strings are all distinct, so at most one block runs. "PE-Purchase Entry"
        /// and "PE-Purchase Non Entry" share a prefix, yet only the whole string selects a block.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Fixed name passed to the SNMDATA method of the opened forms that take it; it does
            // not come from the typed user id.
            sname = "Admin";
            try
            {
                //Item Master
                if (menuname == "IM-Item Master")
                {
                    // Filtering on Company_Code and on a User_Level of 'T' or 'Admin' means an id
                    // from another company, or a lower level, returns no rows at all.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    // The connection is opened and closed around Fill; the finally block closes it
                    // again if Fill throws before this Close runs.
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    // Takes only the first matching row. With no matching user the table is empty,
                    // Rows[0] throws, and the general catch below reports "Incorrect User Id".
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    // Only the typed text is trimmed; the decrypted password is compared exactly.
                    // For example, a stored "1234" matches a typed " 1234 ", but a stored "1234 "
                    // matches no input.
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        // The new form is created before the open check; the parent's menu and
                        // toolbar are re-enabled only on the path where it is actually shown.
                        ItemMaster frm1 = new ItemMaster();
                        if (IsFormAlreadyOpen(typeof(ItemMaster)) == null)
                        {
                            frm1.MdiParent = MdiParent;
                            frm1.Show();
                            frm.toolStrip1.Enabled = true;
                            frm.MainMenuStrip.Enabled = true;
                            // Reassigns the parent's shortcut keys before this dialog hides;
                            // hiding does not raise FormClosed, so that handler does not run here.
                            KEYADD();
                            // Hidden, not closed, so the dialog instance and its fields stay alive
                            // after a successful login.
                            this.Hide();
                        }
                        else
                        {
                            frm1.BringToFront();
                            frm1.Focus();
                        }
                    }
                    else
                    {
                        // A wrong password clears only the password box and keeps the typed user
                        // id, so the user can retry straight away.
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //POS Billing
                if (menuname == "PB-POS Billing")
                {
                    // The same lookup as the Item Master block, repeated here so this branch can
                    // run on its own.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        POSBilling frmPosBill = new POSBilling();
                        // Unlike Item Master, billing receives the fixed name through SNMDATA
                        // before it is shown.
                        frmPosBill.SNMDATA(sname);
                        if (IsFormAlreadyOpen(typeof(POSBilling)) == null)
                        {
                            frmPosBill.MdiParent = MdiParent;
                            frmPosBill.Show();
                            // Goes through MdiParent rather than frm, but both refer to the same
                            // Login parent set up in Load.
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frmPosBill.BringToFront();
                            frmPosBill.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Order Booking
                if (menuname == "OB-Order Booking")
                {
                    // Order Booking follows the billing path: same lookup, SNMDATA with the fixed
                    // name, then the open check.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        OrderBooking frmOB = new OrderBooking();
                        frmOB.SNMDATA(sname);
                        if (IsFormAlreadyOpen(typeof(OrderBooking)) == null)
                        {
                            frmOB.MdiParent = MdiParent;
                            frmOB.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frmOB.BringToFront();
                            frmOB.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Sale Return
                if (menuname == "SR-Sale Return")
                {
                    // Sale Return uses the same lookup and also passes the fixed name through
                    // SNMDATA.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        SALERETURN frmSA = new SALERETURN();
                        frmSA.SNMDATA(sname);
                        if (IsFormAlreadyOpen(typeof(SALERETURN)) == null)
                        {
                            frmSA.MdiParent = MdiParent;
                            frmSA.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frmSA.BringToFront();
                            frmSA.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Bill Operation
                if (menuname == "BO-Bill Operation")
                {
                    // Bill Operation uses the same lookup but calls no SNMDATA, so the opened form
                    // receives no name from here.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        BillOperation frmBO = new BillOperation();
                        if (IsFormAlreadyOpen(typeof(BillOperation)) == null)
                        {
                            frmBO.MdiParent = MdiParent;
                            frmBO.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frmBO.BringToFront();
                            frmBO.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Bill Edit
                if (menuname == "BE-Bill Edit")
                {
                    // Bill Edit runs the same supervisor lookup.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        // Sets sname to the same "Admin" value already assigned at the top of the
                        // handler.
                        sname = "Admin";

                       BillModify frmBM = new BillModify();
                       frmBM.SNMDATA(sname);
                        if (IsFormAlreadyOpen(typeof(BillModify)) == null)
                        {
                            frmBM.MdiParent = MdiParent;

                            frmBM.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frmBM.BringToFront();
                            frmBM.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Bill Refund
                if (menuname == "BR-Bill Refund")
                {
                    // Bill Refund uses the same lookup and passes the fixed name on to the refund
                    // form.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        Bill_Refund frm3 = new Bill_Refund();
                        frm3.SNMDATA(sname);
                        if (IsFormAlreadyOpen(typeof(Bill_Refund)) == null)
                        {
                            frm3.MdiParent = MdiParent;
                            frm3.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frm3.BringToFront();
                            frm3.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Bill Split
                if (menuname == "BSP-Bill Split")
                {
                    // Bill Split uses the same lookup and, like Bill Operation, passes no name.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        BillSplit frmBillSplt = new BillSplit();
                        if (IsFormAlreadyOpen(typeof(BillSplit)) == null)
                        {
                            frmBillSplt.MdiParent = MdiParent;
                            frmBillSplt.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frmBillSplt.BringToFront();
                            frmBillSplt.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Purchase Entry
                if (menuname == "PE-Purchase Entry")
                {
                    // Purchase Entry uses the same lookup; its menuname differs from the next
                    // block only after the "PE-" prefix.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        PurchaseEntry frmPE = new PurchaseEntry();
                        if (IsFormAlreadyOpen(typeof(PurchaseEntry)) == null)
                        {
                            frmPE.MdiParent = MdiParent;
                            frmPE.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frmPE.BringToFront();
                            frmPE.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Purchase NonEntry
                if (menuname == "PE-Purchase Non Entry")
                {
                    // Purchase Non Entry uses the same lookup.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        PurchaseNonEntry frm2 = new PurchaseNonEntry();
                        if (IsFormAlreadyOpen(typeof(PurchaseNonEntry)) == null)
                        {
                            frm2.MdiParent = MdiParent;
                            frm2.Show();
                            MdiParent.MainMenuStrip.Enabled = true;
                            frm.toolStrip1.Enabled = true;
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            frm2.BringToFront();
                            frm2.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Transfer Issue/Delivery
                if (menuname == "TI-Transfer Issue")
                {
                    // Transfer Issue uses the same lookup as the other modules.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        // No IsFormAlreadyOpen check here: each successful login opens a fresh
                        // Transfer Issue window, even when one is already open.
                        TransferIssue frmI = new TransferIssue();
                        frmI.MdiParent = MdiParent;
                        frmI.Show();
                        MdiParent.MainMenuStrip.Enabled = true;
                        frm.toolStrip1.Enabled = true;
                        KEYADD();
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Transfer Receipt
                if (menuname == "TR-Transfer Receipt")
                {
                    // Transfer Receipt uses the same lookup and, like Transfer Issue, skips the
                    // open check.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        Transfer_Receipt frm1 = new Transfer_Receipt();
                        frm1.MdiParent = MdiParent;
                        frm1.Show();
                        MdiParent.MainMenuStrip.Enabled = true;
                        frm.toolStrip1.Enabled = true;
                        KEYADD();
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }
                //Transfer Internal
                if (menuname == "TIN-Transfer Internal")
                {
                    // Transfer Internal uses the same lookup.
                    string strQuery = "select User_Password from AUTO_Login where (User_Id=@UserId or User_Id=@EncUserId) and Company_Code=@CompanyCode and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(strQuery, con);
                    AddLoginParameters(da.SelectCommand);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "AUTO_Login");
                    con.Close();
                    DataRow r = ds.Tables["AUTO_Login"].Rows[0];
                    getpwd = r["User_Password"].ToString();
                    password = EDPassword.Decrypt(getpwd);
                    if (txtPassword.Text.Trim() == password)
                    {
                        // Also opens a new instance on each successful login, without checking for
                        // an open one.
                        Transfer_Internal frm2 = new Transfer_Internal();
                        frm2.MdiParent = MdiParent;
                        frm2.Show();
                        MdiParent.MainMenuStrip.Enabled = true;
                        frm.toolStrip1.Enabled = true;
                        KEYADD();
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }

                }



            }

            catch (SqlException ex)
            {
                ex.ToString();
                // Any database error, such as a failed Open or Fill, shows only this fixed
                // message; the exception text is not shown and both input boxes keep their values.
                MessageBox.Show("RunTime Error 40053", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Catches every other failure in the handler, including the empty-result case at
                // Rows[0] and any exception from Decrypt or from opening the module form. Each of
                // these shows "Incorrect User Id" and clears the user id box.
                MessageBox.Show("Incorrect User Id");
                txtUserID.Text = "";
                txtUserID.Focus();
            }
            finally
            {
                // Closing an already closed SqlConnection does not throw, so this runs safely
                // after the Close calls in the try block.
                con.Close();
            }
        }
        /// <summary>
        /// Writes fixed Ctrl/Alt shortcuts onto the Login parent's menu items. It reads frm, so it
        /// works only after Load has set that field; it runs after each successful login and from
        /// FormClosed.
        /// </summary>
        public void KEYADD()
        {
            // Ctrl with the numeric keypad digits 0 to 9 is spread across create, sale, bill and
            // purchase items; letter keys cover the rest.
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
            // The S key is shared: Ctrl+S goes to create series and Alt+S to bill split, so the
            // modifier alone tells them apart.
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
        /// Closes only after the user confirms with OK; Cancel leaves the dialog open with its
        /// input untouched.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// Receives keys before the focused control because the form's KeyPreview is set, so Enter
        /// and Escape work from any box.
        /// </summary>
        private void AdminLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps the Enter character from reaching the text box,
                // which would otherwise beep on a single-line TextBox.
                e.SuppressKeyPress = true;
                // Moves forward in tab order, skipping controls that are not tab stops, nested
                // children included, and wrapping after the last. For example, Enter in the user
                // id box (TabIndex 1) moves to the password box (TabIndex 2), then to the LOGIN
                // button (3).
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks the same confirmation as the Close button; either choice ends key
                // handling through the return below.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }

        /// <summary>
        /// Undoes what Load disabled: the parent's main menu and toolbar are enabled again and the
        /// shortcuts are reassigned. This runs on any close, whether from a button, Escape or the
        /// toolbar.
        /// </summary>
        private void AdminLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            MdiParent.MainMenuStrip.Enabled = true;
            // A local variable that hides the frm field; it points to the same MDI parent, cast
            // again here.
            Login frm = (Login)this.MdiParent;
            frm.toolStrip1.Enabled = true;
            KEYADD();
        }

        /// <summary>
        /// The toolbar close icon behaves exactly like the CLOSE button and Escape: confirm, then
        /// Close, which in turn raises FormClosed.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
    }
}
