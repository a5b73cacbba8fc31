/*
 * Shows a borderless license-entry window owned by the Login form and registers this machine
 * against a remote license store. On load, and again when OK is pressed, LOADHPKEY builds a
 * machine identity from INI flags, hardware ids and a WMI UUID, and reads company details from the
 * local database. btnOK_Click then finds an active remote license row and the matching local
 * AUTOENROLL row. On success it rewrites local license, login, feature, admin, backup, attribute
 * and limit tables from a third database, then closes the Login owner. The form fields carry state
 * between these steps, so LOADHPKEY must run before any lookup or mail is sent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;

namespace POS
{
    public class Registration : Form
    {
        /// <summary>
        /// Connection to the local application database, rebuilt in the constructor from
        /// DataLAccess. Every local read and write in btnOK_Click opens and closes it around a
        /// single statement.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Connection to the remote license database, built from DataGAccess; only the
        /// LICENSE_ACTIVE lookup uses it.
        /// </summary>
        SqlConnection oconn = new SqlConnection();
        /// <summary>
        /// Third database connection, created inside the success branches of btnOK_Click. It stays
        /// null until then, which is why the finally block checks it before closing.
        /// </summary>
        SqlConnection mscon;
        SqlConnection lcon;
        /// <summary>
        /// Shared adapter, replaced for each query. Fill opens a closed connection and closes it
        /// again afterwards, so the reads need no explicit Open.
        /// </summary>
        SqlDataAdapter da;
        SqlDataReader reader;
        /// <summary>
        /// Reused for every write; each statement builds a fresh command and replaces the previous
        /// one.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Holders for single-query results: dsCOMINFO gets the local company row, dsOLICENSE the
        /// remote license row and dsENROLL the local enrolment row.
        /// </summary>
        DataSet ds, dsPIP, dsCOMINFO, dsOLICENSE, dsENROLL;
        /// <summary>
        /// Both helpers must have CreateConnection called before their SqlCon is read, as the
        /// constructor does.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        /// <summary>
        /// Machine identity and company state shared by LOADHPKEY, btnOK_Click and
        /// SENDMACHINEUIDMAIL. The three flags have defaults here, but LOADHPKEY overwrites them
        /// from the INI file. lmachineuid and lmachineuidbckup receive the remote row's identifiers
        /// so they can be compared with the local enrolment.
        /// </summary>
        string comcode, comlocation, pid, hdid, pip, enroll, mscheck, firm, mname, checkpid = "N", checkhdid = "N", generatemachineuid = "Y", lmachineuid = "", lmachineuidbckup = "";
        /// <summary>
        /// String copies of the remote LICENSE_ACTIVE columns. On success they are written back,
        /// mostly encrypted, to the local AUTOENROLL row.
        /// </summary>
        string lexpirydate, llicenseno, ltamount, lpamount, lbamount, lactive, lactiveflash, lactivesms, lmessage, luactive, llftlic, lactivefeatures, lactiveattributes, lactiveinfo, lactivedbconfig, lactiveftpinfo, lactiveseries, lactivereferencesetup, lactiveadminlicf, lactiveexpmsg;
        /// <summary>
        /// Used only to warn about an empty license number when the mail icon is clicked.
        /// </summary>
        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// Both fields are static, so they survive closing and reopening this form within one
        /// process. count tallies failed license checks, and lbegdays holds the parsed BegDays
        /// column.
        /// </summary>
        static int count, lbegdays;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtReg;
        private Button btnOK;
        private Button btnClose;
        private Label label2;
        private Button btnReconfigure;
        private PictureBox pbSENDMAIL;
        private TextBox txtMachineUid;
        private Label label3;

        /// <summary>
        /// Builds the local and remote connections from the two access helpers before the designer
        /// controls exist. No connection is opened here.
        /// </summary>
        public Registration()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Disables the owning Login form while registration is shown, so Owner must be set and
        /// must be a Login, or the cast throws.
        /// </summary>
        private void Registration_Load(object sender, EventArgs e)
        {
            ((Login)Owner).Enabled = false;

            // Computes the machine identity and company fields before the user can press OK or
            // send mail.
            LOADHPKEY();
            txtReg.Focus();
        }

        /// <summary>
        /// Recomputes the machine identity and company fields that the OK and mail handlers read.
        /// Any failure is caught and shown as a message box: reading the INI file, a hardware
        /// query, a too-short id, the database or WMI. Fields set before the failure keep their new
        /// values and later ones stay unchanged.
        /// </summary>
        private void LOADHPKEY()
        {
            try
            {
                // Settings come from a fixed path on the C: drive. The three flags in section SP
                // decide which hardware ids are queried and whether the WMI UUID is filled in.
                POS.CLASS.IniFile inf = new POS.CLASS.IniFile(@"C:\ZENTETRA\SETTING.ini");

                checkpid = inf.IniReadValue("SP", "PROCID");
                checkhdid = inf.IniReadValue("SP", "HARDID");
                generatemachineuid = inf.IniReadValue("SP", "GENERATEMCHNUID");

                // A hardware id is only queried when its flag is exactly "Y". Otherwise pid or
                // hdid keeps its earlier value, which is null on the first run.
                if (checkpid == "Y")
                {
                    pid = POS.CLASS.HardwareInfo.GetProcessorId();
                }
                if (checkhdid == "Y")
                {
                    hdid = POS.CLASS.HardwareInfo.GetHDDSerialNo();
                }

                // The backup identity enroll is built from fixed literals around slices of the
                // hardware ids. Example: with processor id ABCDEFGHIJKLMNOP and disk serial
                // 0123456789, Substring(3,7) gives DEFGHIJ and Substring(2,5) gives 23456. The
                // result is AUTO + DEFGHIJ + TELRONO + 23456 + 2015POS.
                if (checkpid == "Y")
                {
                    if (checkhdid == "Y")
                    {
                        // Needs pid to be at least 10 characters and hdid at least 7; otherwise
                        // Substring throws and the catch reports it.
                        enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                    }
                    else
                    {
                        // With no disk id, the second slice also comes from pid. Substring(6,9)
                        // needs pid to be at least 15 characters long.
                        enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + pid.Substring(6, 9) + "2015POS";
                    }
                }
                else if (checkhdid == "Y")
                {
                    // Disk-only case: Substring(4,8) needs hdid to be at least 12 characters,
                    // which also covers the later Substring(2,5).
                    enroll = "AUTO" + hdid.Substring(4, 8) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                }
                else
                {
                    // With both flags off, every machine gets this same fixed identity, so only
                    // the UUID box can tell machines apart.
                    enroll = "AUTOBFBFF00TELRONO4567892015POS";
                }
              

                // The Windows computer name. It keys the remote license row and the local
                // enrolment, attribute and backup rows.
                mname = System.Environment.MachineName;

                // Reads the company name, code and location from the local PCS_INFO row whose
                // level is Admin.
                da = new SqlDataAdapter("select Company_Name,Company_Code,Location from PCS_INFO where User_Level='Admin'", con);
                dsCOMINFO = new DataSet();
                da.Fill(dsCOMINFO, "PCS_INFO");

                // Only the first returned row is used. With no Admin row, firm, comcode and
                // comlocation keep their earlier values, which are null on the first run.
                if (dsCOMINFO.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    comcode = dsCOMINFO.Tables["PCS_INFO"].Rows[0]["Company_Code"].ToString();
                    firm = dsCOMINFO.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                    comlocation = dsCOMINFO.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }

                // When the flag is "Y", the system UUID from Win32_ComputerSystemProduct is shown
                // in the disabled, masked Machine UID box. Otherwise the box keeps its text, so
                // the lookups fall back to enroll only while that box is empty.
                if (generatemachineuid.Equals("Y"))
                {
                    string scope = "localhost";
                    System.Management.ManagementScope ManagementScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\CIMV2", scope), null);
                    // Connect throws if WMI on the local machine cannot be reached; the catch
                    // below shows that message.
                    ManagementScope.Connect();
                    System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                    System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(ManagementScope, objectQuery);
                    foreach (System.Management.ManagementObject mobject in objectSearcher.Get())
                    {
                        // If the query returns several objects, each overwrites the box and the
                        // last one remains.
                        txtMachineUid.Text = mobject["UUID"].ToString();
                    }
                }
            }
            catch (Exception exp)
            {
                // Shows only the exception text. The form stays open, and btnOK_Click carries on
                // with whatever fields were set.
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Emails the identity collected by LOADHPKEY, plus the typed license number, to a fixed
        /// licensing mailbox so the license can be set up remotely. Null fields concatenate as
        /// empty text. The Machine UId part uses the same rule as the lookups: the trimmed UUID
        /// box, or enroll when the box is empty.
        /// </summary>
        private void SENDMACHINEUIDMAIL()
        {
            string to, subject, body;
            to = "licensing@vendor.example";

            subject = "AutoPart COMPANY LICENSE MACHINE UID";
            body = "FIRM NAME : " + firm + " SYSTEM NAME : " + mname + " Processor Id : " + pid + " Harddisk Id : " + hdid + "  MachineUID BckUp No. : " + enroll + " Machine UId : " + ((!string.IsNullOrEmpty(txtMachineUid.Text.Trim())) ? txtMachineUid.Text.Trim() : enroll) + " License No. : " + txtReg.Text.Trim();

            // SendAdminMail returns a status string. Only the exact text "Mail Send" counts as
            // success; any other text, even with different letter case, shows the failure message.
            string mtext = SendAdminMail.SendAdminEmail(to, subject, body);

            if (mtext.Equals("Mail Send"))
            {
                MessageBox.Show("MAIL SEND SUCCESSFULLY....PLEASE TRY TO REGISTER AFTER FEW MINUTES");
            }
            else
            {
                MessageBox.Show("MAIL NOT SEND....PLEASE TRY TO SEND AFTER FEW MINUTES OR CHECK INTERNET CONNECTION");
            }
        }

        /// <summary>
        /// Registers this machine. It needs a reachable internet address, refreshes the identity,
        /// and finds an active remote license row for this firm, machine, location and UID. It then
        /// needs a local AUTOENROLL row for the same machine and encrypted UID. When the typed
        /// number and both UID checks agree, it rewrites local state and closes the Login owner.
        /// Otherwise it counts a failed attempt or reports which lookup found nothing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is queried or written unless the internet check passes; the else branch
                // only shows a message.
                if (CheckInternetConnection())
                {
                    // Run again so a changed INI file, hardware or company row is picked up. It
                    // also refills the UUID box when UUID generation is on.
                    LOADHPKEY();

                    // Every filter must match, including the fixed software type and the
                    // ActiveUser text "True". The remote row is found by firm, machine, location
                    // and UID only, not by the typed license number.
                    da = new SqlDataAdapter("select ExpiryDate,BegDays,MachineUId,MachineUIdBckUp,LicenseNo,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,LFTLIC,Message,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg from LICENSE_ACTIVE where Firm=@Firm and MachineName=@MachineName and Location=@Location and SoftwareType=@SoftwareType and MachineUId=@MachineUId and ActiveUser=@ActiveUser", oconn);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                    // The same fallback rule (trimmed UUID box, else enroll) appears in the mail,
                    // the AUTOENROLL lookup and the UUID check. Changing it in one place alone
                    // would make them disagree.
                    da.SelectCommand.Parameters.AddWithValue("@MachineUId", (!string.IsNullOrEmpty(txtMachineUid.Text.Trim())) ? txtMachineUid.Text.Trim() : enroll);
                    da.SelectCommand.Parameters.AddWithValue("@ActiveUser", "True");
                    dsOLICENSE = new DataSet();
                    da.Fill(dsOLICENSE, "LICENSE_ACTIVE");

                    // Only the first matching row is read. No row means the license is unknown or
                    // inactive for this exact machine, firm and UID.
                    if (dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows.Count > 0)
                    {
                        lexpirydate = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString();
                        // Convert.ToInt32 throws FormatException on an empty or non-numeric
                        // BegDays, and the general catch shows it. No local writes have happened
                        // at this point.
                        lbegdays = Convert.ToInt32(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BegDays"].ToString());
                        lmachineuid = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["MachineUId"].ToString();
                        lmachineuidbckup = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["MachineUIdBckUp"].ToString();
                        llicenseno = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LicenseNo"].ToString();
                        ltamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["TotalAmount"].ToString();
                        lpamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["PayAmount"].ToString();
                        lbamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BalAmount"].ToString();
                        lactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString();
                        lactiveflash = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFlash"].ToString();
                        lactivesms = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSms"].ToString();
                        luactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["UActive"].ToString();
                        llftlic = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LFTLIC"].ToString();
                        lmessage = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Message"].ToString();
                        lactivefeatures = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFeatures"].ToString();
                        lactiveattributes = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveAttributes"].ToString();
                        lactiveinfo = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveInfo"].ToString();
                        lactivedbconfig = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveDbConfig"].ToString();
                        lactiveftpinfo = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFTPInfo"].ToString();
                        lactiveseries = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSeries"].ToString();
                        lactivereferencesetup = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveReferenceSetup"].ToString();
                        lactiveadminlicf = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveAdminLicF"].ToString();
                        lactiveexpmsg = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveExpMsg"].ToString();

                        // The local enrolment is matched on the UID in encrypted form. The stored
                        // AUTOENROLL.MachineUId must therefore be the Encrypt output of the same
                        // text used for the remote query.
                        da = new SqlDataAdapter("select MachineUId,MachineUIdBckUp,Enroll_No from AUTOENROLL where Machine_Name=@Machine_Name and MachineUId=@MachineUId and Firm=@Firm and Location=@Location", con);
                        da.SelectCommand.Parameters.AddWithValue("@Machine_name", mname);
                        // The match relies on Encrypt producing exactly the stored text for the
                        // same input.
                        da.SelectCommand.Parameters.AddWithValue("@MachineUId", (!string.IsNullOrEmpty(txtMachineUid.Text.Trim())) ? POS.CLASS.EDMachineUId.Encrypt(txtMachineUid.Text.Trim()) : POS.CLASS.EDMachineUId.Encrypt(enroll));
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                        dsENROLL = new DataSet();
                        da.Fill(dsENROLL, "AUTOENROLL");

                        // Without a local enrolment row for this machine name, firm, location and
                        // UID, registration stops here.
                        if (dsENROLL.Tables["AUTOENROLL"].Rows.Count > 0)
                        {
                            // The INI flag chooses which identifier is verified: the WMI UUID in
                            // this branch, or the enroll backup value in the else branch.
                            if (generatemachineuid.Equals("Y"))
                            {
                                // All three checks must hold. The typed number must equal the
                                // remote LicenseNo exactly, the decrypted local UID must equal the
                                // UUID box, and encrypting the remote MachineUId must reproduce
                                // the stored local text.
                                if (txtReg.Text.Trim().Equals(llicenseno) && (POS.CLASS.EDMachineUId.Decrypt(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUId"].ToString()).Equals(txtMachineUid.Text.Trim())) && POS.CLASS.EDMachineUId.Encrypt(lmachineuid).Equals(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUId"].ToString()))
                                {
                                    // Overwrites the local enrolment for this machine, location
                                    // and firm with the remote values. BegDays, Message and
                                    // BalAmount are stored plain; the other columns go through the
                                    // encryption helpers.
                                    string sql = "update AUTOENROLL set Enroll_No=@Enroll_No,ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive,LFTLIC=@LFTLIC,ActiveFeatures=@ActiveFeatures,ActiveAttributes=@ActiveAttributes,ActiveInfo=@ActiveInfo,ActiveDbConfig=@ActiveDbConfig,ActiveFTPInfo=@ActiveFTPInfo,ActiveSeries=@ActiveSeries,ActiveReferenceSetup=@ActiveReferenceSetup,ActiveAdminLicF=@ActiveAdminLicF,ActiveExpMsg=@ActiveExpMsg where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(sql, con);

                                    // The local Enroll_No becomes the remote license number
                                    // encrypted with the license helper.
                                    cmd.Parameters.AddWithValue("@Enroll_No", POS.CLASS.EDLicense.Encrypt(llicenseno));
                                    // The remote expiry text is parsed with the current culture
                                    // and rewritten day first. For example, 7 March becomes 07/03
                                    // followed by the four-digit year, and is then encrypted. An
                                    // unparsable value throws here, before any write.
                                    cmd.Parameters.AddWithValue("@ExpiryDate", POS.CLASS.EDDate.Encrypt(Convert.ToDateTime(lexpirydate).ToString("dd/MM/yyyy")));
                                    cmd.Parameters.AddWithValue("@BegDays", lbegdays);
                                    cmd.Parameters.AddWithValue("@Message", lmessage);
                                    cmd.Parameters.AddWithValue("@BalAmount", lbamount);
                                    cmd.Parameters.AddWithValue("@Status", POS.CLASS.EDIActive.Encrypt(lactive));
                                    cmd.Parameters.AddWithValue("@ActiveFlash", POS.CLASS.EDIActive.Encrypt(lactiveflash));
                                    cmd.Parameters.AddWithValue("@ActiveSms", POS.CLASS.EDIActive.Encrypt(lactivesms));
                                    cmd.Parameters.AddWithValue("@UActive", POS.CLASS.EDIActive.Encrypt(luactive));
                                    cmd.Parameters.AddWithValue("@LFTLIC", POS.CLASS.EDIActive.Encrypt(llftlic));
                                    cmd.Parameters.AddWithValue("@ActiveFeatures", POS.CLASS.EDIActive.Encrypt(lactivefeatures));
                                    cmd.Parameters.AddWithValue("@ActiveAttributes", POS.CLASS.EDIActive.Encrypt(lactiveattributes));
                                    cmd.Parameters.AddWithValue("@ActiveInfo", POS.CLASS.EDIActive.Encrypt(lactiveinfo));
                                    cmd.Parameters.AddWithValue("@ActiveDBConfig", POS.CLASS.EDIActive.Encrypt(lactivedbconfig));
                                    cmd.Parameters.AddWithValue("@ActiveFTPInfo", POS.CLASS.EDIActive.Encrypt(lactiveftpinfo));
                                    cmd.Parameters.AddWithValue("@ActiveSeries", POS.CLASS.EDIActive.Encrypt(lactiveseries));
                                    cmd.Parameters.AddWithValue("@ActiveReferenceSetup", POS.CLASS.EDIActive.Encrypt(lactivereferencesetup));
                                    cmd.Parameters.AddWithValue("@ActiveAdminLicF", POS.CLASS.EDIActive.Encrypt(lactiveadminlicf));
                                    cmd.Parameters.AddWithValue("@ActiveExpMsg", POS.CLASS.EDIActive.Encrypt(lactiveexpmsg));
                                    cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                    cmd.Parameters.AddWithValue("@Location", comlocation);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    // Each statement opens and closes the local connection itself,
                                    // and no transaction spans them. An exception later in this
                                    // branch leaves the earlier statements applied.
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // Copies the same encrypted expiry to the PCS_INFO row whose
                                    // user level is T.
                                    string s1 = "update PCS_INFO set Expiry_Date=@Expiry_Date where User_Level='T'";
                                    cmd = new SqlCommand(s1, con);
                                    cmd.Parameters.AddWithValue("@Expiry_Date", POS.CLASS.EDDate.Encrypt(Convert.ToDateTime(lexpirydate).ToString("dd/MM/yyyy")));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // Login rows are set to Active only when the remote Active
                                    // text is exactly "True". Any other value leaves their status
                                    // as it was; nothing here deactivates them.
                                    if (lactive == "True")
                                    {
                                        string s2 = "update AUTO_LOGIN set Status=@Status where Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                                        cmd = new SqlCommand(s2, con);
                                        cmd.Parameters.AddWithValue("@Status", "Active");
                                        cmd.Parameters.AddWithValue("@Company_Code", comcode);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }

                                    // The third database is opened only after the license checks
                                    // pass. Its connection is kept in the field so the finally
                                    // block can close it.
                                    DataMYSAccess dmyac = new DataMYSAccess();
                                    dmyac.CreateConnection();
                                    mscon = new SqlConnection(dmyac.SqlCon.ConnectionString);
                                    // Feature flags for this license, firm and location. The
                                    // license number sent is the typed text, already shown equal
                                    // to the remote LicenseNo.
                                    da = new SqlDataAdapter("select Module_Name,Active from TELRONO_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtmysact = new DataTable();
                                    da.Fill(dtmysact);
                                    // The local table is cleared only when the remote side
                                    // returned rows, so an empty remote result keeps the existing
                                    // local features.
                                    if (dtmysact.Rows.Count > 0)
                                    {
                                        // Removes every local feature row, not just this firm's,
                                        // before reinserting. Each inserted row is tagged with the
                                        // local firm.
                                        cmd = new SqlCommand("delete from APOS_ActiveFeature", con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // One insert per remote row, each with its own open and
                                        // close of the local connection.
                                        foreach (DataRow dmysact in dtmysact.AsEnumerable())
                                        {
                                            cmd = new SqlCommand("insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)", con);
                                            cmd.Parameters.AddWithValue("@Module_Name", dmysact["Module_Name"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", dmysact["Active"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                    // Admin password, phone numbers and print text for this
                                    // license.
                                    da = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from TELRONO_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtadmin = new DataTable();
                                    da.Fill(dtadmin);
                                    if (dtadmin.Rows.Count > 0)
                                    {
                                        // Every row updates the same Admin row in PCS_INFO and the
                                        // same Admin login, so with several remote rows the last
                                        // row's values remain.
                                        foreach (DataRow dadmin in dtadmin.AsEnumerable())
                                        {
                                            string sql1 = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText=@CPrintText where User_Level='Admin'";
                                            cmd = new SqlCommand(sql1, con);
                                            cmd.Parameters.AddWithValue("@Office_PhoneNo", dadmin["Office_PhoneNo"].ToString());
                                            cmd.Parameters.AddWithValue("@Residence_PhoneNo", dadmin["Residence_PhoneNo"].ToString());
                                            // The admin password is encrypted with the password
                                            // helper, both as the supervisor password here and as
                                            // the Admin login password below.
                                            cmd.Parameters.AddWithValue("@Supervisor_Password", POS.CLASS.EDPassword.Encrypt(dadmin["AdminPwd"].ToString()));
                                            cmd.Parameters.AddWithValue("@CPrintText", dadmin["PrintText"].ToString());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            string sq2 = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                                            cmd = new SqlCommand(sq2, con);
                                            cmd.Parameters.AddWithValue("@User_Level", "Admin");
                                            // The User_Id filter is a fixed stored value compared
                                            // as is, so only the Admin-level login carrying that
                                            // exact value is updated.
                                            cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                                            cmd.Parameters.AddWithValue("@User_Password", POS.CLASS.EDPassword.Encrypt(dadmin["AdminPwd"].ToString()));
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                    // Backup and mail settings are filtered with the machine name
                                    // as ServerName, so each machine receives only its own rows.
                                    da = new SqlDataAdapter("select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,PathLink,BackupTime,Location,Session,Firm from TELRONO_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@ServerName", mname);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtftpinfo = new DataTable();
                                    da.Fill(dtftpinfo);
                                    if (dtftpinfo.Rows.Count > 0)
                                    {
                                        // The whole local backup-settings table is cleared, then
                                        // refilled row by row.
                                        cmd = new SqlCommand("delete from AUTO_FTPINFO", con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        foreach (DataRow dftpinfo in dtftpinfo.AsEnumerable())
                                        {
                                            string sql3 = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,PathLink,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@GDriveFolderId,@OAuthClientId,@OAuthClientSecret,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@PathLink,@BackupTime,@Active,@Location,@Session,@Firm)";
                                            cmd = new SqlCommand(sql3, con);
                                            cmd.Parameters.AddWithValue("@ServerName", dftpinfo["ServerName"].ToString());
                                            cmd.Parameters.AddWithValue("@UserId", dftpinfo["UserId"].ToString());
                                            // Credential and account fields are encrypted only
                                            // when non-empty. Empty values are stored unchanged,
                                            // so they stay empty locally.
                                            cmd.Parameters.AddWithValue("@Password", !string.IsNullOrEmpty(dftpinfo["Password"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["Password"].ToString()) : dftpinfo["Password"].ToString());
                                            cmd.Parameters.AddWithValue("@DatabaseName", dftpinfo["DatabaseName"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpHost", dftpinfo["FtpHost"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpPath", dftpinfo["FtpPath"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpUid", dftpinfo["FtpUid"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpPwd", !string.IsNullOrEmpty(dftpinfo["FtpPwd"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["FtpPwd"].ToString()) : dftpinfo["FtpPwd"].ToString());
                                            cmd.Parameters.AddWithValue("@GDriveFolderId", !string.IsNullOrEmpty(dftpinfo["GDriveFolderId"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["GDriveFolderId"].ToString()) : dftpinfo["GDriveFolderId"].ToString());
                                            cmd.Parameters.AddWithValue("@OAuthClientId", !string.IsNullOrEmpty(dftpinfo["OAuthClientId"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["OAuthClientId"].ToString()) : dftpinfo["OAuthClientId"].ToString());
                                            cmd.Parameters.AddWithValue("@OAuthClientSecret", !string.IsNullOrEmpty(dftpinfo["OAuthClientSecret"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["OAuthClientSecret"].ToString()) : dftpinfo["OAuthClientSecret"].ToString());
                                            cmd.Parameters.AddWithValue("@ReceiverMailId", dftpinfo["ReceiverMailId"].ToString());
                                            cmd.Parameters.AddWithValue("@SenderMailId", dftpinfo["SenderMailId"].ToString());
                                            cmd.Parameters.AddWithValue("@SenderPassword", !string.IsNullOrEmpty(dftpinfo["SenderPassword"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["SenderPassword"].ToString()) : dftpinfo["SenderPassword"].ToString());
                                            cmd.Parameters.AddWithValue("@BackupPath", dftpinfo["BackupPath"].ToString());
                                            cmd.Parameters.AddWithValue("@PathLink", dftpinfo["PathLink"].ToString());
                                            cmd.Parameters.AddWithValue("@BackupTime", dftpinfo["BackupTime"].ToString());
                                            // Active is always encrypted, even when empty, unlike
                                            // the credential fields above.
                                            cmd.Parameters.AddWithValue("@Active", POS.CLASS.EDLicense.Encrypt(dftpinfo["Active"].ToString()));
                                            cmd.Parameters.AddWithValue("@Location", dftpinfo["Location"].ToString());
                                            cmd.Parameters.AddWithValue("@Session", dftpinfo["Session"].ToString());
                                            // Location and Firm come from the remote row here,
                                            // whereas the other copied tables take the local firm.
                                            cmd.Parameters.AddWithValue("@Firm", dftpinfo["Firm"].ToString());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    // Attributes are per machine, so the local delete below is
                                    // limited to this machine and firm.
                                    da = new SqlDataAdapter("select Attributes,Active from TELRONO_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtattribute = new DataTable();
                                    da.Fill(dtattribute);
                                    // With no remote attribute rows, the local ones for this
                                    // machine are kept.
                                    if (dtattribute.Rows.Count > 0)
                                    {
                                        string sql7 = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                                        cmd = new SqlCommand(sql7, con);
                                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        foreach (DataRow dattr in dtattribute.AsEnumerable())
                                        {
                                            string sql8 = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                                            cmd = new SqlCommand(sql8, con);
                                            cmd.Parameters.AddWithValue("@Attributes", dattr["Attributes"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", dattr["Active"].ToString());
                                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                    // Plan limits for this license. On insert, every TOT column
                                    // plus PLANTYPE and DF is encrypted, SESSION stays plain, and
                                    // FIRM is replaced by the local firm.
                                    da = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from TELRONO_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtdbcon = new DataTable();
                                    da.Fill(dtdbcon);
                                    if (dtdbcon.Rows.Count > 0)
                                    {
                                        // Clears all local limit rows, for every firm, before
                                        // reinserting the remote ones.
                                        string sql9 = "delete from AUTO_DBConfig";
                                        cmd = new SqlCommand(sql9, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        foreach (DataRow ddbc in dtdbcon.AsEnumerable())
                                        {
                                            string sql10 = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                                            cmd = new SqlCommand(sql10, con);
                                            cmd.Parameters.AddWithValue("@TOTITEM", POS.CLASS.EDLicense.Encrypt(ddbc["TOTITEM"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTEMP", POS.CLASS.EDLicense.Encrypt(ddbc["TOTEMP"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTSUPP", POS.CLASS.EDLicense.Encrypt(ddbc["TOTSUPP"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTCUST", POS.CLASS.EDLicense.Encrypt(ddbc["TOTCUST"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTBILL", POS.CLASS.EDLicense.Encrypt(ddbc["TOTBILL"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTSR", POS.CLASS.EDLicense.Encrypt(ddbc["TOTSR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPUR", POS.CLASS.EDLicense.Encrypt(ddbc["TOTPUR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTWAST", POS.CLASS.EDLicense.Encrypt(ddbc["TOTWAST"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTRETURN", POS.CLASS.EDLicense.Encrypt(ddbc["TOTRETURN"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTISSUE", POS.CLASS.EDLicense.Encrypt(ddbc["TOTTISSUE"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTRECEIPT", POS.CLASS.EDLicense.Encrypt(ddbc["TOTTRECEIPT"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTINTERNAL", POS.CLASS.EDLicense.Encrypt(ddbc["TOTTINTERNAL"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTAR", POS.CLASS.EDLicense.Encrypt(ddbc["TOTAR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTAS", POS.CLASS.EDLicense.Encrypt(ddbc["TOTAS"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTDB", POS.CLASS.EDLicense.Encrypt(ddbc["TOTDB"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTORDER", POS.CLASS.EDLicense.Encrypt(ddbc["TOTORDER"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTJOB", POS.CLASS.EDLicense.Encrypt(ddbc["TOTJOB"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPACKAGE", POS.CLASS.EDLicense.Encrypt(ddbc["TOTPACKAGE"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPOS", POS.CLASS.EDLicense.Encrypt(ddbc["TOTPOS"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTFIRM", POS.CLASS.EDLicense.Encrypt(ddbc["TOTFIRM"].ToString()));
                                            cmd.Parameters.AddWithValue("@PLANTYPE", POS.CLASS.EDLicense.Encrypt(ddbc["PLANTYPE"].ToString()));
                                            cmd.Parameters.AddWithValue("@DF", POS.CLASS.EDLicense.Encrypt(ddbc["DF"].ToString()));
                                            cmd.Parameters.AddWithValue("@SESSION", ddbc["SESSION"].ToString());
                                            cmd.Parameters.AddWithValue("@FIRM", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                    // Closing the Login owner also closes this form, which it
                                    // owns.
                                    MessageBox.Show("Registered Successfully");
                                    ((Login)Owner).Close();
                                }
                                else
                                {
                                    // Reached when the typed number or either UID check fails in
                                    // the UUID branch.
                                    MessageBox.Show("Incorrect License No.");
                                    // Because count is static, failures add up across openings of
                                    // this form. The fourth failure and each one after it also
                                    // show the tries-finished box, but the OK button keeps
                                    // working.
                                    count++;
                                    if (count > 3)
                                    {
                                        MessageBox.Show("Your try has been Finished ...Please Contact to Administrator", "Incorrect License", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            else
                            {
                                // Backup-identity branch. The typed number must equal the remote
                                // LicenseNo. The local MachineUIdBckUp, decrypted with the license
                                // helper, must equal enroll. Encrypting the remote MachineUIdBckUp
                                // must reproduce the stored text. The UUID box takes no part in
                                // these checks, although it still chose the UID used by both
                                // lookups above.
                                if (txtReg.Text.Trim().Equals(llicenseno) && POS.CLASS.EDLicense.Decrypt(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUIdBckUp"].ToString()).Equals(enroll) && POS.CLASS.EDLicense.Encrypt(lmachineuidbckup).Equals(dsENROLL.Tables["AUTOENROLL"].Rows[0]["MachineUIdBckUp"].ToString()))
                                {
                                    // From here the steps mirror the UUID branch: the same
                                    // enrolment update, expiry copy, login activation and table
                                    // refresh. A change to one branch usually has to be made in
                                    // both.
                                    string sql = "update AUTOENROLL set Enroll_No=@Enroll_No,ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive,LFTLIC=@LFTLIC,ActiveFeatures=@ActiveFeatures,ActiveAttributes=@ActiveAttributes,ActiveInfo=@ActiveInfo,ActiveDbConfig=@ActiveDbConfig,ActiveFTPInfo=@ActiveFTPInfo,ActiveSeries=@ActiveSeries,ActiveReferenceSetup=@ActiveReferenceSetup,ActiveAdminLicF=@ActiveAdminLicF,ActiveExpMsg=@ActiveExpMsg where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(sql, con);

                                    cmd.Parameters.AddWithValue("@Enroll_No", POS.CLASS.EDLicense.Encrypt(llicenseno));
                                    // Same day-first reformatting and encryption of the remote
                                    // expiry as in the UUID branch; a bad date throws before any
                                    // write.
                                    cmd.Parameters.AddWithValue("@ExpiryDate", POS.CLASS.EDDate.Encrypt(Convert.ToDateTime(lexpirydate).ToString("dd/MM/yyyy")));
                                    cmd.Parameters.AddWithValue("@BegDays", lbegdays);
                                    cmd.Parameters.AddWithValue("@Message", lmessage);
                                    cmd.Parameters.AddWithValue("@BalAmount", lbamount);
                                    cmd.Parameters.AddWithValue("@Status", POS.CLASS.EDIActive.Encrypt(lactive));
                                    cmd.Parameters.AddWithValue("@ActiveFlash", POS.CLASS.EDIActive.Encrypt(lactiveflash));
                                    cmd.Parameters.AddWithValue("@ActiveSms", POS.CLASS.EDIActive.Encrypt(lactivesms));
                                    cmd.Parameters.AddWithValue("@UActive", POS.CLASS.EDIActive.Encrypt(luactive));
                                    cmd.Parameters.AddWithValue("@LFTLIC", POS.CLASS.EDIActive.Encrypt(llftlic));
                                    cmd.Parameters.AddWithValue("@ActiveFeatures", POS.CLASS.EDIActive.Encrypt(lactivefeatures));
                                    cmd.Parameters.AddWithValue("@ActiveAttributes", POS.CLASS.EDIActive.Encrypt(lactiveattributes));
                                    cmd.Parameters.AddWithValue("@ActiveInfo", POS.CLASS.EDIActive.Encrypt(lactiveinfo));
                                    cmd.Parameters.AddWithValue("@ActiveDBConfig", POS.CLASS.EDIActive.Encrypt(lactivedbconfig));
                                    cmd.Parameters.AddWithValue("@ActiveFTPInfo", POS.CLASS.EDIActive.Encrypt(lactiveftpinfo));
                                    cmd.Parameters.AddWithValue("@ActiveSeries", POS.CLASS.EDIActive.Encrypt(lactiveseries));
                                    cmd.Parameters.AddWithValue("@ActiveReferenceSetup", POS.CLASS.EDIActive.Encrypt(lactivereferencesetup));
                                    cmd.Parameters.AddWithValue("@ActiveAdminLicF", POS.CLASS.EDIActive.Encrypt(lactiveadminlicf));
                                    cmd.Parameters.AddWithValue("@ActiveExpMsg", POS.CLASS.EDIActive.Encrypt(lactiveexpmsg));
                                    cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                    cmd.Parameters.AddWithValue("@Location", comlocation);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    // As in the other branch, each write commits on its own; a
                                    // later failure does not undo this update.
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    string s1 = "update PCS_INFO set Expiry_Date=@Expiry_Date where User_Level='T'";
                                    cmd = new SqlCommand(s1, con);
                                    cmd.Parameters.AddWithValue("@Expiry_Date", POS.CLASS.EDDate.Encrypt(Convert.ToDateTime(lexpirydate).ToString("dd/MM/yyyy")));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // Activation again depends on the exact text "True" from the
                                    // remote Active column.
                                    if (lactive == "True")
                                    {
                                        string s2 = "update AUTO_LOGIN set Status=@Status where Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                                        cmd = new SqlCommand(s2, con);
                                        cmd.Parameters.AddWithValue("@Status", "Active");
                                        cmd.Parameters.AddWithValue("@Company_Code", comcode);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }

                                    // The third connection is created here for this branch and
                                    // stored in the field for the finally block.
                                    DataMYSAccess dmyac = new DataMYSAccess();
                                    dmyac.CreateConnection();
                                    mscon = new SqlConnection(dmyac.SqlCon.ConnectionString);
                                    da = new SqlDataAdapter("select Module_Name,Active from TELRONO_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtmysact = new DataTable();
                                    da.Fill(dtmysact);
                                    // An empty remote feature list leaves the local table
                                    // untouched.
                                    if (dtmysact.Rows.Count > 0)
                                    {
                                        cmd = new SqlCommand("delete from APOS_ActiveFeature", con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        foreach (DataRow dmysact in dtmysact.AsEnumerable())
                                        {
                                            cmd = new SqlCommand("insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)", con);
                                            cmd.Parameters.AddWithValue("@Module_Name", dmysact["Module_Name"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", dmysact["Active"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                    da = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from TELRONO_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtadmin = new DataTable();
                                    da.Fill(dtadmin);
                                    if (dtadmin.Rows.Count > 0)
                                    {
                                        // As before, the last remote admin row wins, because each
                                        // row updates the same targets.
                                        foreach (DataRow dadmin in dtadmin.AsEnumerable())
                                        {
                                            string sql1 = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText=@CPrintText where User_Level='Admin'";
                                            cmd = new SqlCommand(sql1, con);
                                            cmd.Parameters.AddWithValue("@Office_PhoneNo", dadmin["Office_PhoneNo"].ToString());
                                            cmd.Parameters.AddWithValue("@Residence_PhoneNo", dadmin["Residence_PhoneNo"].ToString());
                                            cmd.Parameters.AddWithValue("@Supervisor_Password", POS.CLASS.EDPassword.Encrypt(dadmin["AdminPwd"].ToString()));
                                            cmd.Parameters.AddWithValue("@CPrintText", dadmin["PrintText"].ToString());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            string sq2 = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                                            cmd = new SqlCommand(sq2, con);
                                            cmd.Parameters.AddWithValue("@User_Level", "Admin");
                                            cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                                            cmd.Parameters.AddWithValue("@User_Password", POS.CLASS.EDPassword.Encrypt(dadmin["AdminPwd"].ToString()));
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                    da = new SqlDataAdapter("select ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,Active,BackupPath,PathLink,BackupTime,Location,Session,Firm from TELRONO_FTPINFO where ServerName=@ServerName and SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@ServerName", mname);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtftpinfo = new DataTable();
                                    da.Fill(dtftpinfo);
                                    // The local backup-settings table is replaced only when this
                                    // machine has remote rows.
                                    if (dtftpinfo.Rows.Count > 0)
                                    {
                                        cmd = new SqlCommand("delete from AUTO_FTPINFO", con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        foreach (DataRow dftpinfo in dtftpinfo.AsEnumerable())
                                        {
                                            string sql3 = "insert into AUTO_FTPINFO(ServerName,UserId,Password,DatabaseName,FtpHost,FtpPath,FtpUid,FtpPwd,GDriveFolderId,OAuthClientId,OAuthClientSecret,ReceiverMailId,SenderMailId,SenderPassword,BackupPath,PathLink,BackupTime,Active,Location,Session,Firm)values(@ServerName,@UserId,@Password,@DatabaseName,@FtpHost,@FtpPath,@FtpUid,@FtpPwd,@GDriveFolderId,@OAuthClientId,@OAuthClientSecret,@ReceiverMailId,@SenderMailId,@SenderPassword,@BackupPath,@PathLink,@BackupTime,@Active,@Location,@Session,@Firm)";
                                            cmd = new SqlCommand(sql3, con);
                                            cmd.Parameters.AddWithValue("@ServerName", dftpinfo["ServerName"].ToString());
                                            cmd.Parameters.AddWithValue("@UserId", dftpinfo["UserId"].ToString());
                                            cmd.Parameters.AddWithValue("@Password", !string.IsNullOrEmpty(dftpinfo["Password"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["Password"].ToString()) : dftpinfo["Password"].ToString());
                                            cmd.Parameters.AddWithValue("@DatabaseName", dftpinfo["DatabaseName"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpHost", dftpinfo["FtpHost"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpPath", dftpinfo["FtpPath"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpUid", dftpinfo["FtpUid"].ToString());
                                            cmd.Parameters.AddWithValue("@FtpPwd", !string.IsNullOrEmpty(dftpinfo["FtpPwd"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["FtpPwd"].ToString()) : dftpinfo["FtpPwd"].ToString());
                                            cmd.Parameters.AddWithValue("@GDriveFolderId", !string.IsNullOrEmpty(dftpinfo["GDriveFolderId"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["GDriveFolderId"].ToString()) : dftpinfo["GDriveFolderId"].ToString());
                                            cmd.Parameters.AddWithValue("@OAuthClientId", !string.IsNullOrEmpty(dftpinfo["OAuthClientId"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["OAuthClientId"].ToString()) : dftpinfo["OAuthClientId"].ToString());
                                            cmd.Parameters.AddWithValue("@OAuthClientSecret", !string.IsNullOrEmpty(dftpinfo["OAuthClientSecret"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["OAuthClientSecret"].ToString()) : dftpinfo["OAuthClientSecret"].ToString());
                                            cmd.Parameters.AddWithValue("@ReceiverMailId", dftpinfo["ReceiverMailId"].ToString());
                                            cmd.Parameters.AddWithValue("@SenderMailId", dftpinfo["SenderMailId"].ToString());
                                            cmd.Parameters.AddWithValue("@SenderPassword", !string.IsNullOrEmpty(dftpinfo["SenderPassword"].ToString()) ? POS.CLASS.EDLicense.Encrypt(dftpinfo["SenderPassword"].ToString()) : dftpinfo["SenderPassword"].ToString());
                                            cmd.Parameters.AddWithValue("@BackupPath", dftpinfo["BackupPath"].ToString());
                                            cmd.Parameters.AddWithValue("@PathLink", dftpinfo["PathLink"].ToString());
                                            cmd.Parameters.AddWithValue("@BackupTime", dftpinfo["BackupTime"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", POS.CLASS.EDLicense.Encrypt(dftpinfo["Active"].ToString()));
                                            cmd.Parameters.AddWithValue("@Location", dftpinfo["Location"].ToString());
                                            cmd.Parameters.AddWithValue("@Session", dftpinfo["Session"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", dftpinfo["Firm"].ToString());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    da = new SqlDataAdapter("select Attributes,Active from TELRONO_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtattribute = new DataTable();
                                    da.Fill(dtattribute);
                                    // The delete is scoped to this machine and firm, so other
                                    // machines' attributes survive.
                                    if (dtattribute.Rows.Count > 0)
                                    {
                                        string sql7 = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                                        cmd = new SqlCommand(sql7, con);
                                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        foreach (DataRow dattr in dtattribute.AsEnumerable())
                                        {
                                            string sql8 = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                                            cmd = new SqlCommand(sql8, con);
                                            cmd.Parameters.AddWithValue("@Attributes", dattr["Attributes"].ToString());
                                            cmd.Parameters.AddWithValue("@Active", dattr["Active"].ToString());
                                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                    da = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from TELRONO_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    DataTable dtdbcon = new DataTable();
                                    da.Fill(dtdbcon);
                                    // Limit rows are replaced for all firms when any remote limits
                                    // exist for this license.
                                    if (dtdbcon.Rows.Count > 0)
                                    {
                                        string sql9 = "delete from AUTO_DBConfig";
                                        cmd = new SqlCommand(sql9, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        foreach (DataRow ddbc in dtdbcon.AsEnumerable())
                                        {
                                            string sql10 = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";
                                            cmd = new SqlCommand(sql10, con);
                                            cmd.Parameters.AddWithValue("@TOTITEM", POS.CLASS.EDLicense.Encrypt(ddbc["TOTITEM"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTEMP", POS.CLASS.EDLicense.Encrypt(ddbc["TOTEMP"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTSUPP", POS.CLASS.EDLicense.Encrypt(ddbc["TOTSUPP"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTCUST", POS.CLASS.EDLicense.Encrypt(ddbc["TOTCUST"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTBILL", POS.CLASS.EDLicense.Encrypt(ddbc["TOTBILL"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTSR", POS.CLASS.EDLicense.Encrypt(ddbc["TOTSR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPUR", POS.CLASS.EDLicense.Encrypt(ddbc["TOTPUR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTWAST", POS.CLASS.EDLicense.Encrypt(ddbc["TOTWAST"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTRETURN", POS.CLASS.EDLicense.Encrypt(ddbc["TOTRETURN"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTISSUE", POS.CLASS.EDLicense.Encrypt(ddbc["TOTTISSUE"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTRECEIPT", POS.CLASS.EDLicense.Encrypt(ddbc["TOTTRECEIPT"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTTINTERNAL", POS.CLASS.EDLicense.Encrypt(ddbc["TOTTINTERNAL"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTAR", POS.CLASS.EDLicense.Encrypt(ddbc["TOTAR"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTAS", POS.CLASS.EDLicense.Encrypt(ddbc["TOTAS"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTDB", POS.CLASS.EDLicense.Encrypt(ddbc["TOTDB"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTORDER", POS.CLASS.EDLicense.Encrypt(ddbc["TOTORDER"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTJOB", POS.CLASS.EDLicense.Encrypt(ddbc["TOTJOB"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPACKAGE", POS.CLASS.EDLicense.Encrypt(ddbc["TOTPACKAGE"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTPOS", POS.CLASS.EDLicense.Encrypt(ddbc["TOTPOS"].ToString()));
                                            cmd.Parameters.AddWithValue("@TOTFIRM", POS.CLASS.EDLicense.Encrypt(ddbc["TOTFIRM"].ToString()));
                                            cmd.Parameters.AddWithValue("@PLANTYPE", POS.CLASS.EDLicense.Encrypt(ddbc["PLANTYPE"].ToString()));
                                            cmd.Parameters.AddWithValue("@DF", POS.CLASS.EDLicense.Encrypt(ddbc["DF"].ToString()));
                                            cmd.Parameters.AddWithValue("@SESSION", ddbc["SESSION"].ToString());
                                            cmd.Parameters.AddWithValue("@FIRM", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                    // Success ends the same way as the UUID branch, by closing the
                                    // Login owner.
                                    MessageBox.Show("Registered Successfully");
                                    ((Login)Owner).Close();
                                }
                                else
                                {
                                    // Failed backup-identity checks share the static counter with
                                    // the UUID branch.
                                    MessageBox.Show("Incorrect License No.");
                                    count++;
                                    if (count > 3)
                                    {
                                        MessageBox.Show("Your try has been Finished ...Please Contact to Administrator", "Incorrect License", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The remote license exists, but no local enrolment row matches this
                            // machine name, firm, location and encrypted UID.
                            MessageBox.Show("License No. either not Found or not Correct");
                        }
                    }
                    else
                    {
                        // No remote row matched. The typed license number has not been compared
                        // yet at this stage.
                        MessageBox.Show("License No. either not Active or not Correct..Please Contact Administrator");
                    }
                }
                else
                {
                    MessageBox.Show("Net Connection not Available");
                }
            }
            catch (SqlException se)
            {
                // SQL errors are caught here, before the general catch; in either case the finally
                // block closes the connections.
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                // Closing an already closed SqlConnection has no effect, so these calls are
                // harmless after the per-statement closes.
                con.Close();
                oconn.Close();
                // mscon is null until a success branch has created it.
                if (mscon != null)
                {
                    mscon.Close();
                }
            }
        }

        /// <summary>
        /// Reports whether a fixed public web address answers. OpenRead succeeds only once a
        /// response arrives, and the stream is disposed at once. Any exception, such as no network,
        /// a name-lookup failure or an HTTP error status, yields false. A blocked or slow site
        /// therefore counts as no internet.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (WebClient WC = new WebClient())
                using (WC.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mail icon handler. It needs internet and a non-empty license number; an empty box shows
        /// a tooltip titled EMPTY on the license box and returns without sending.
        /// </summary>
        private void pbSENDMAIL_Click(object sender, EventArgs e)
        {
            if (CheckInternetConnection())
            {
                if (string.IsNullOrEmpty(txtReg.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("LICENSE NO. SHOULDN'T EMPTY", txtReg);
                    txtReg.Focus();
                    return;
                }

                // Sends the fields from the last LOADHPKEY run, which this handler does not
                // refresh.
                SENDMACHINEUIDMAIL();
            }
            else
            {
                MessageBox.Show("Net Connection not Available");
            }
        }

        /// <summary>
        /// Closes the Login owner, which also closes this owned form. With no window border, this
        /// is the form's own close control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ((Login)Owner).Close();
        }

        /// <summary>
        /// Returns the first open form whose runtime type is exactly FormType, so a subclass does
        /// not count. Returns null when none is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }

            return null;
        }

        /// <summary>
        /// Opens the connection settings form owned by this one, or brings an already open one to
        /// the front. The instance created first is shown only when none is open.
        /// </summary>
        private void btnReconfigure_Click(object sender, EventArgs e)
        {
            ConnectionString dbconfig = new ConnectionString();
            Form openForm = IsFormAlreadyOpen(typeof(ConnectionString));
            if (openForm == null)
            {
                dbconfig.Owner = this;
                dbconfig.Show();
            }
            else
            {
                openForm.BringToFront();
                openForm.Focus();
            }
        }

        /// <summary>
        /// Standard form cleanup. components holds designer-created non-control components, and
        /// base.Dispose releases the controls.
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
        /// Designer layout. The Machine UID box is disabled and masked, so only LOADHPKEY fills it.
        /// The license box forces upper case, so the exact comparison in btnOK_Click sees only
        /// upper-case input. Tab order runs Machine UID, license box, OK, Close; Configure and the
        /// mail icon are outside it. Load is wired to Registration_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Registration));
            this.label1 = new Label();
            this.txtReg = new TextBox();
            this.label2 = new Label();
            this.btnReconfigure = new Button();
            this.txtMachineUid = new TextBox();
            this.label3 = new Label();
            this.pbSENDMAIL = new PictureBox();
            this.btnClose = new Button();
            this.btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbSENDMAIL)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(35, 106);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "License No.";
            // 
            // txtReg
            // 
            this.txtReg.CharacterCasing = CharacterCasing.Upper;
            this.txtReg.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtReg.Location = new Point(133, 104);
            this.txtReg.Name = "txtReg";
            this.txtReg.Size = new Size(250, 23);
            this.txtReg.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Indigo;
            this.label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(255, 255, 192);
            this.label2.Location = new Point(31, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(343, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Software not Registered Please Enter License No.";
            // 
            // btnReconfigure
            // 
            this.btnReconfigure.BackColor = Color.Purple;
            this.btnReconfigure.FlatStyle = FlatStyle.Popup;
            this.btnReconfigure.Font = new Font("Cambria", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReconfigure.ForeColor = Color.FromArgb(255, 255, 192);
            this.btnReconfigure.Location = new Point(435, -2);
            this.btnReconfigure.Name = "btnReconfigure";
            this.btnReconfigure.Size = new Size(74, 31);
            this.btnReconfigure.TabIndex = 23;
            this.btnReconfigure.TabStop = false;
            this.btnReconfigure.Text = "Configure";
            this.btnReconfigure.UseVisualStyleBackColor = false;
            this.btnReconfigure.Click += new EventHandler(this.btnReconfigure_Click);
            // 
            // txtMachineUid
            // 
            this.txtMachineUid.CharacterCasing = CharacterCasing.Upper;
            this.txtMachineUid.Enabled = false;
            this.txtMachineUid.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMachineUid.Location = new Point(133, 79);
            this.txtMachineUid.Name = "txtMachineUid";
            this.txtMachineUid.Size = new Size(318, 23);
            this.txtMachineUid.TabIndex = 1;
            this.txtMachineUid.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(35, 81);
            this.label3.Name = "label3";
            this.label3.Size = new Size(96, 17);
            this.label3.TabIndex = 25;
            this.label3.Text = "Machine UID";
            // 
            // pbSENDMAIL
            // 
            this.pbSENDMAIL.BackColor = Color.Transparent;
            this.pbSENDMAIL.Image = global::POS.Properties.Resources.message;
            this.pbSENDMAIL.Location = new Point(453, 80);
            this.pbSENDMAIL.Name = "pbSENDMAIL";
            this.pbSENDMAIL.Size = new Size(20, 21);
            this.pbSENDMAIL.TabIndex = 26;
            this.pbSENDMAIL.TabStop = false;
            this.pbSENDMAIL.Click += new EventHandler(this.pbSENDMAIL_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Snow;
            this.btnClose.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(211, 135);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(79, 46);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Snow;
            this.btnOK.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(133, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(79, 46);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // Registration
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Cornsilk;
            this.ClientSize = new Size(508, 202);
            this.Controls.Add(this.pbSENDMAIL);
            this.Controls.Add(this.txtMachineUid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnReconfigure);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtReg);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Registration";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.Load += new EventHandler(this.Registration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbSENDMAIL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
