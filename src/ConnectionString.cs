/*
 * Collects SQL Server details on a setup dialog, checks them, and registers this machine in the
 * licence tables. On Configure the inputs are validated in order, then internet access and a login
 * to the server's master database are tested, and an encrypted comma-separated line is written to
 * a fixed settings file. Next it reads the PCS_INFO row whose User_Level is 'T' through the
 * connection from dlac and gathers hardware and network identifiers. It then updates or inserts
 * AUTOENROLL on that connection and LICENSE_ACTIVE on the connection built in the constructor, and
 * emails the result. Flags read from an ini file on load decide which hardware ids feed the
 * enrolment key. A SqlException raised after the file is written hands the drive and settings to a
 * company-creation form instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace POS
{
    public class ConnectionString : Form
    {
        /// <summary>
        /// Connection for the PCS_INFO read and the AUTOENROLL writes. btnCreate_Click replaces it
        /// with one built from dlac after the settings file is written, and that method's finally
        /// block closes it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Connection for the LICENSE_ACTIVE update or insert, rebuilt in the constructor from
        /// dgac's connection string, so it does not depend on what the user types in this dialog.
        /// </summary>
        private SqlConnection oconn = new SqlConnection();
        private DataGAccess dgac = new DataGAccess();
        private DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private SqlCommand cmd;
        /// <summary>
        /// Holds the AUTOENROLL lookup result; only HasRows is read from it.
        /// </summary>
        private SqlDataReader readerEnroll;
        private DataSet ds;
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// fileName is the full path of the encrypted settings file; filetext is just its file
        /// name, set before any later step can fail so the SqlException handler can pass it on to
        /// CreateCompany.
        /// </summary>
        private string fileName = "", filetext = "";
        /// <summary>
        /// CreateCompany.GETDRIVE is invoked through this delegate by the SqlException handler,
        /// receiving the drive combo, the multiple-system text and the settings file name.
        /// </summary>
        public delegate void delPassData(ComboBox drive, string MS, string fnm);
        string comlocation;
        /// <summary>
        /// "True" or "False" from the MULTIPLE SYSTEM checkbox, set before the connection test so
        /// it is already filled when the SqlException handler passes it on.
        /// </summary>
        string mscheck;

        /// <summary>
        /// Both flags start as "Y" and are overwritten from the ini file on load; each must equal
        /// "Y" exactly, case included, for the processor id or hard-disk serial to be read.
        /// </summary>
        private string checkpid = "Y";
        private string checkhdid = "Y";

        /// <summary>
        /// When "Y", the WMI product UUID is read into machineuid; if it stays empty, the enrolment
        /// key is stored in its place in both licence tables.
        /// </summary>
        private string generatemachineuid = "Y";
        private string machineuid = "";

        string pid;
        string hdid;

        /// <summary>
        /// strHostName, pip and padd receive the first IPv6 address, the first IPv4 address and the
        /// concatenated MAC addresses gathered during Configure.
        /// </summary>
        string strHostName;
        string pip;
        string padd;
        /// <summary>
        /// enroll is the plain enrolment key built from hardware ids; encryptenroll is its
        /// EDLicense-encrypted form written to AUTOENROLL.
        /// </summary>
        string enroll;
        string encryptenroll;

        /// <summary>
        /// Values copied from the PCS_INFO row; expiryDate holds the decrypted text of the stored
        /// expiry.
        /// </summary>
        string expiryDate;
        string machinename;
        string firm;
        string emailid;
        string omobno;
        string rmobno;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtServernm;
        private System.Windows.Forms.TextBox txtDBName;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbDrive;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox mulsysCheck;
        private System.Windows.Forms.TextBox txtServerPort;

        /// <summary>
        /// dgac's connection is created first so oconn can copy its connection string; the controls
        /// are created afterwards.
        /// </summary>
        public ConnectionString()
        {
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Fills the drive list with each logical drive root, for example "C:\", and loads the ini
        /// flags before the user can press Configure, then focuses the drive list.
        /// </summary>
        private void ConnectionString_Load(object sender, EventArgs e)
        {
            string[] dirs = Environment.GetLogicalDrives();
            for (int j = 0; j < dirs.Length; j++)
            {
                cmbDrive.Items.Add(dirs[j]);
            }
            LOADHPKEY();
            this.ActiveControl = cmbDrive;
        }

        /// <summary>
        /// Reads PROCID, HARDID and GENERATEMCHNUID from section SP of a fixed ini file, replacing
        /// the "Y" defaults; whatever text comes back is later compared against "Y".
        /// </summary>
        private void LOADHPKEY()
        {
            POS.CLASS.IniFile ss = new POS.CLASS.IniFile($"C:\\ZENTETRA\\SETTING.ini");

            checkpid = ss.IniReadValue("SP", "PROCID");
            checkhdid = ss.IniReadValue("SP", "HARDID");

            generatemachineuid = ss.IniReadValue("SP", "GENERATEMCHNUID");
        }


        /// <summary>
        /// Validation stops at the first empty field in the order drive, server, database, user,
        /// password, then shows a tooltip on it and focuses it. The port and the checkbox are
        /// optional. The settings file is written and the licence tables touched only after
        /// internet access and a master-database login both succeed.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {

                if (string.IsNullOrEmpty(cmbDrive.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Choose Drive", cmbDrive);
                    cmbDrive.Focus();
                }
                else if (string.IsNullOrEmpty(txtServernm.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Name", txtServernm);
                    txtServernm.Focus();
                }
                else if (string.IsNullOrEmpty(txtDBName.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Database Name", txtDBName);
                    txtDBName.Focus();
                }
                else if (string.IsNullOrEmpty(txtUserId.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server ID", txtUserId);
                    txtUserId.Focus();
                }
                else if (string.IsNullOrEmpty(txtPwd.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Password", txtPwd);
                    txtPwd.Focus();
                }
                else if (CheckInternetConnection() == true)
                {
                    if (mulsysCheck.Checked == true)
                        mscheck = "True";
                    else
                        mscheck = "False";


                    // TestConnection logs in with the typed values; a failed login shows a message
                    // and writes nothing.
                    if (TestConnection())
                    {
                        string TInfo = txtDBName.Text.Trim();
                        string serverName = txtServernm.Text.Trim();
                        // An empty port is stored as "1" in the file, while TestConnection uses
                        // the bare server name in that case.
                        string serverport = string.IsNullOrEmpty(txtServerPort.Text.Trim()) ? "1" : txtServerPort.Text.Trim();
                        string serverUId = txtUserId.Text.Trim();
                        string serverPass = txtPwd.Text.Trim();
                        // Example: database Shop, server SRV, user sa, password pw and an empty
                        // port give "Shop,SRV,sa,pw,1,1,1,1,1,1", which DataLAccess.Encrypt turns
                        // into the file's single line.
                        TInfo = TInfo + "," + serverName;
                        TInfo = TInfo + "," + serverUId;
                        TInfo = TInfo + "," + serverPass;
                        TInfo = TInfo + "," + serverport + ",1,1,1,1,1";

                        fileName = @"C:\ZENTETRA\TerminalInfo.txt";
                        filetext = "TerminalInfo.txt";
                        // Any earlier file is removed first, so the new file holds exactly one
                        // line.
                        if (System.IO.File.Exists(fileName) == true)
                        {
                            System.IO.File.Delete(fileName);
                        }
                        using (StreamWriter sw = System.IO.File.CreateText(fileName))
                        {
                            sw.WriteLine(DataLAccess.Encrypt(TInfo));
                        }

                        // dlac builds its connection only after the file above is written; con
                        // then carries every remaining read and write on the AUTOENROLL side.
                        dlac.CreateConnection();
                        con = new SqlConnection(dlac.SqlCon.ConnectionString);

                        // Only the first matching row is used; with no row the method does nothing
                        // more, and the form stays open without a message.
                        string que_str = "select Company_Name,Email_Id,Office_PhoneNo,Residence_PhoneNo,Expiry_Date,Location from PCS_INFO where User_Level='T'";
                        da = new SqlDataAdapter(que_str, con);
                        ds = new DataSet();
                        da.Fill(ds, "PCS_INFO");

                        if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                        {
                            firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                            emailid = ds.Tables["PCS_INFO"].Rows[0]["Email_Id"].ToString();
                            omobno = ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                            rmobno = ds.Tables["PCS_INFO"].Rows[0]["Residence_PhoneNo"].ToString();
                            // Expiry_Date is stored encrypted; EDDate.Decrypt gives the text that
                            // Convert.ToDateTime parses later for both inserts.
                            expiryDate = POS.CLASS.EDDate.Decrypt(ds.Tables["PCS_INFO"].Rows[0]["Expiry_Date"].ToString());
                            comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();

                            // With a flag off, the matching field keeps its earlier value, null
                            // before the first read, which shows as empty text in the email body.
                            if (checkpid == "Y")
                            {
                                pid = POS.CLASS.HardwareInfo.GetProcessorId();
                            }
                            if (checkhdid == "Y")
                            {
                                hdid = POS.CLASS.HardwareInfo.GetHDDSerialNo();
                            }

                            // Queries WMI on the local machine; if several objects come back, the
                            // UUID of the last one is kept.
                            if (generatemachineuid.Equals("Y"))
                            {
                                string strCompName = "localhost";
                                ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", strCompName), null);
                                scope.Connect();
                                ObjectQuery query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

                                foreach (ManagementObject WmiObject in searcher.Get())
                                {
                                    machineuid = WmiObject["UUID"].ToString();
                                }
                            }

                            //get Physical Addresses of the active Ethernet NICs
                            string MACAddress = String.Empty;
                            // Every Ethernet adapter that is up adds its MAC with no separator, so
                            // two adapters give one 24-hex-digit string in padd.
                            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                            {
                                if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && (nic.OperationalStatus == OperationalStatus.Up))
                                {
                                    MACAddress += nic.GetPhysicalAddress().ToString();
                                    padd = "Physical Address :" + MACAddress;
                                }
                            }

                            //get IPV6 Address of the Machine
                            IPAddress[] localIP = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

                            // Only the first resolved address is checked: strHostName gets it when
                            // it is IPv6, otherwise empty text even if a later address is IPv6.
                            if (localIP[0].AddressFamily == AddressFamily.InterNetworkV6)
                            {
                                strHostName = localIP[0].ToString();
                            }
                            else
                            {
                                strHostName = "";
                            }

                            //get IPV4 Address of the Machine
                            string IPAddress = string.Empty;
                            // The host name is resolved again; the first IPv4 address in the list
                            // goes to pip, or empty text when there is none.
                            foreach (IPAddress addr in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                            {
                                if (addr.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    IPAddress = addr.ToString();
                                    break;
                                }
                            }
                            if (string.IsNullOrEmpty(IPAddress))
                            {
                                pip = "";
                            }
                            else
                            {
                                pip = IPAddress;
                            }

                            // The key joins fixed literals around slices of the ids. In the first
                            // branch Substring(start, length) needs pid of at least 10 characters
                            // and hdid of at least 7; for pid "ABCDEFGHIJKLMNOP" and hdid
                            // "0123456789" the slices are "DEFGHIJ" and "23456". Shorter ids throw
                            // ArgumentOutOfRangeException, which the general catch absorbs before
                            // any table is written.
                            if (checkpid == "Y")
                            {
                                if (checkhdid == "Y")
                                {
                                    enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                                }
                                else
                                {
                                    // pid.Substring(6, 9) needs pid of at least 15 characters.
                                    enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + pid.Substring(6, 9) + "2015POS";
                                }
                            }
                            else
                            {
                                if (checkhdid == "Y")
                                {
                                    // hdid.Substring(4, 8) needs hdid of at least 12 characters.
                                    enroll = "AUTO" + hdid.Substring(4, 8) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                                }
                                else
                                {
                                    // With neither id enabled, every machine gets the same fixed
                                    // key.
                                    enroll = "AUTOBFBFF00TELRONO4567892015POS";
                                }
                            }
                            encryptenroll = POS.CLASS.EDLicense.Encrypt(enroll);


                            machinename = System.Environment.MachineName;

                            // Looks for an AUTOENROLL row with this machine name, location and
                            // firm; the result only decides between updating and inserting.
                            con.Open();
                            string selectquery = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";

                            cmd = new SqlCommand(selectquery, con);
                            cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                            cmd.Parameters.AddWithValue("@Location", comlocation);
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            readerEnroll = cmd.ExecuteReader();
                            bool enrolled = readerEnroll != null && readerEnroll.HasRows;
                            con.Close();

                            // For a machine already enrolled, AUTOENROLL gets a new encrypted UID
                            // and backup key, and Status is reset to encrypted "False".
                            // LICENSE_ACTIVE receives the same values unencrypted, is set Active,
                            // and gets fresh contact details, password, database name and drive.
                            if (enrolled)
                            {
                                SqlCommand cmdUPDATE = new SqlCommand("update AUTOENROLL set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Status=@Status where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                                // Encrypts the WMI UUID, or the enrolment key when no UUID was
                                // read.
                                cmdUPDATE.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? POS.CLASS.EDMachineUId.Encrypt(enroll) : POS.CLASS.EDMachineUId.Encrypt(machineuid));
                                cmdUPDATE.Parameters.AddWithValue("@MachineUIdBckUp", encryptenroll);
                                cmdUPDATE.Parameters.AddWithValue("@Status", POS.CLASS.EDIActive.Encrypt("False"));
                                cmdUPDATE.Parameters.AddWithValue("@Machine_Name", machinename);
                                cmdUPDATE.Parameters.AddWithValue("@Location", comlocation);
                                cmdUPDATE.Parameters.AddWithValue("@Firm", firm);

                                con.Open();
                                cmdUPDATE.ExecuteNonQuery();
                                con.Close();

                                // Runs on oconn, so LICENSE_ACTIVE is reached through dgac's
                                // connection rather than dlac's; the row must also match
                                // SoftwareType "AutoPart".
                                SqlCommand cmdLUPDATE = new SqlCommand("update LICENSE_ACTIVE set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Active='True',UEmail=@UEmail,UMobileNoO=@UMobileNoO,UMobileNoR=@UMobileNoR,UPwdb=@UPwdb,DBName=@DBName,DBDrive=@DBDrive where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                                cmdLUPDATE.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                                cmdLUPDATE.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                                cmdLUPDATE.Parameters.AddWithValue("@UEmail", emailid);
                                cmdLUPDATE.Parameters.AddWithValue("@UMobileNoO", omobno);
                                cmdLUPDATE.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                cmdLUPDATE.Parameters.AddWithValue("@UPwdb", serverPass);
                                cmdLUPDATE.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                                cmdLUPDATE.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                                cmdLUPDATE.Parameters.AddWithValue("@MachineName", machinename);
                                cmdLUPDATE.Parameters.AddWithValue("@Location", comlocation);
                                cmdLUPDATE.Parameters.AddWithValue("@Firm", firm);
                                cmdLUPDATE.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                oconn.Open();
                                cmdLUPDATE.ExecuteNonQuery();
                                oconn.Close();
                            }
                            else
                            {
                                // For a new machine, the AUTOENROLL row gets every flag as
                                // EDIActive-encrypted "False", seven BegDays and a zero balance.
                                SqlCommand cmd = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,MachineUId,MachineUIdBckUp,BalAmount,Status,ActiveFlash,ActiveSms,UActive,LFTLIC,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg)" +
                                                  "values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,@BegDays,@MachineUId,@MachineUIdBckUp,@BalAmount,@Status,@ActiveFlash,@ActiveSms,@UActive,@LFTLIC,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg)", con);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Location", comlocation);
                                cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                // AUTOENROLL keeps dates as dd/MM/yyyy text; the expiry is parsed,
                                // reformatted that way, then encrypted with EDDate.
                                cmd.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                                cmd.Parameters.AddWithValue("@ExpiryDate", POS.CLASS.EDDate.Encrypt(Convert.ToDateTime(expiryDate).ToString("dd/MM/yyyy")));
                                cmd.Parameters.AddWithValue("@BegDays", 7);
                                cmd.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? POS.CLASS.EDMachineUId.Encrypt(enroll) : POS.CLASS.EDMachineUId.Encrypt(machineuid));
                                cmd.Parameters.AddWithValue("@MachineUIdBckUP", encryptenroll);
                                cmd.Parameters.AddWithValue("@BalAmount", "0");
                                cmd.Parameters.AddWithValue("@Status", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveFlash", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveSms", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@UActive", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@LFTLIC", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveFeatures", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveAttributes", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveInfo", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveDbConfig", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveFTPInfo", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveSeries", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveReferenceSetup", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveAdminLicF", POS.CLASS.EDIActive.Encrypt("False"));
                                cmd.Parameters.AddWithValue("@ActiveExpMsg", POS.CLASS.EDIActive.Encrypt("False"));

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The matching LICENSE_ACTIVE row stores plain values: Active and
                                // the features, attributes, info, db-config and FTP-info flags are
                                // "True", and the remaining flags are "False".
                                SqlCommand OWSCmd = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,MachineUId,MachineUIdBckUp,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,ActiveUser,LFTLIC,UEmail,UMobileNoO,UMobileNoR,UPwdb,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg,LastRunningDate,LastAccessTime,AccessForm,DBName,DBDrive)" +
                                                        "values(@Firm,@Location, @MachineName, @InstallDate, @ExpiryDate, @BegDays, @SoftwareType, @MachineUId, @MachineUIdBckUp, @TotalAmount, @PayAmount, @BalAmount, @Active, @ActiveFlash, @ActiveSms,@UActive,@ActiveUser, @LFTLIC,@UEmail,@UMobileNoO,@UMobileNoR,@UPwdb,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg,@LastRunningDate,@LastAccessTime,@AccessForm,@DBName,@DBDrive)", oconn);
                                OWSCmd.Parameters.AddWithValue("@Firm", firm);
                                OWSCmd.Parameters.AddWithValue("@Location", comlocation);
                                OWSCmd.Parameters.AddWithValue("@MachineName", machinename);
                                // Today is formatted as dd/MM/yyyy and parsed back with the
                                // current culture's rules, which drops the time of day.
                                OWSCmd.Parameters.AddWithValue("@InstallDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                                OWSCmd.Parameters.AddWithValue("@ExpiryDate", Convert.ToDateTime(expiryDate));
                                OWSCmd.Parameters.AddWithValue("@BegDays", 7);
                                OWSCmd.Parameters.AddWithValue("@SoftwareType", "AutoPart");
                                OWSCmd.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                                OWSCmd.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                                OWSCmd.Parameters.AddWithValue("@TotalAmount", "0");
                                OWSCmd.Parameters.AddWithValue("@PayAmount", "0");
                                OWSCmd.Parameters.AddWithValue("@BalAmount", "0");
                                OWSCmd.Parameters.AddWithValue("@Active", "True");
                                OWSCmd.Parameters.AddWithValue("@ActiveFlash", "False");
                                OWSCmd.Parameters.AddWithValue("@ActiveSms", "False");
                                OWSCmd.Parameters.AddWithValue("@UActive", "False");
                                OWSCmd.Parameters.AddWithValue("@ActiveUser", "False");
                                OWSCmd.Parameters.AddWithValue("@LFTLIC", "False");
                                OWSCmd.Parameters.AddWithValue("@UEmail", emailid);
                                OWSCmd.Parameters.AddWithValue("@UMobileNoO", omobno);
                                OWSCmd.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                OWSCmd.Parameters.AddWithValue("@UPwdb", serverPass);
                                OWSCmd.Parameters.AddWithValue("@ActiveFeatures", "True");
                                OWSCmd.Parameters.AddWithValue("@ActiveAttributes", "True");
                                OWSCmd.Parameters.AddWithValue("@ActiveInfo", "True");
                                OWSCmd.Parameters.AddWithValue("@ActiveDbConfig", "True");
                                OWSCmd.Parameters.AddWithValue("@ActiveFTPInfo", "True");
                                OWSCmd.Parameters.AddWithValue("@ActiveSeries", "False");
                                OWSCmd.Parameters.AddWithValue("@ActiveReferenceSetup", "False");
                                OWSCmd.Parameters.AddWithValue("@ActiveAdminLicF", "False");
                                OWSCmd.Parameters.AddWithValue("@ActiveExpMsg", "False");
                                // The same date-only round trip, here through a long month name;
                                // the time of day goes separately as 12-hour text such as
                                // "02:05:09 PM".
                                OWSCmd.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                                OWSCmd.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                                OWSCmd.Parameters.AddWithValue("@AccessForm", "ReConnect");
                                OWSCmd.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                                OWSCmd.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                                oconn.Open();
                                OWSCmd.ExecuteNonQuery();
                                oconn.Close();
                            }

                            // After either branch, an email with the firm, machine name, hardware
                            // ids, key and UUID goes to a fixed registration address. Closing the
                            // owning form rather than this one ends the setup flow, and needs
                            // Owner to be set.
                            string toEmail = "registration.admin@mail.example";
                            string sub = "BRIRINEX POS(AutoPart)-TELRONO TECH REGISTRATION RECONNECT";
                            string body = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + " MachineUID BckUp No. :" + enroll + " Machine UId :" + machineuid;
                            SendAdminMail.SendAdminEmail(toEmail, sub, body);
                            this.Owner.Close();
                        }
                    }                    
                    else
                    {
                        MessageBox.Show("Wrong Credential");
                    }
                }
                else
                {
                    MessageBox.Show("Net Connection not Available");
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // A SqlException from this point on, such as one from the PCS_INFO fill, opens
                // CreateCompany with the drive, multiple-system text and file name through
                // delPassData, then closes this dialog. TestConnection catches its own errors, so
                // a failed login never reaches this handler.
                CreateCompany cc = new CreateCompany();
                this.Invoke(new delPassData(cc.GETDRIVE), this.cmbDrive, mscheck, filetext);
                cc.Show();
                Close();
            }
            catch (Exception ex)
            {
                // Other exceptions are discarded with no message, leaving the form open.
                ex.ToString();
            }
            finally
            {
                // Runs on every path, including the validation branches where con is still the
                // unopened initial connection.
                con.Close();
            }
        }

        //testing internet connection
        public static bool CheckInternetConnection()
        {
            // Returns true when a stream to a fixed web address opens; any exception gives false.
            // The call is synchronous, so the dialog waits on it.
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Logs in to the master database with SQL authentication, so the typed database need not
        /// exist yet. A port is appended after a comma: server SRV with port 1433 gives data source
        /// "SRV,1433". Returns true only if Open succeeds; every exception gives false.
        /// </summary>
        public bool TestConnection()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = string.IsNullOrEmpty(txtServerPort.Text.Trim()) ? txtServernm.Text.Trim() : txtServernm.Text.Trim() + "," + txtServerPort.Text.Trim();
            builder.InitialCatalog = "master";
            builder.UserID = txtUserId.Text.Trim();
            builder.Password = txtPwd.Text.Trim();
            SqlConnection connection = new SqlConnection(builder.ConnectionString);
            try
            {
                using (connection)
                    connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                connection.Close();
            }
            return false;
        }

        /// <summary>
        /// KeyPreview is on, so Enter anywhere on the form is swallowed and focus moves to the next
        /// tab stop, wrapping from the last control back to the first.
        /// </summary>
        private void ConnectionString_KeyDown(object sender, KeyEventArgs e)
        {
            //Entertab
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Rejects typed characters, so the drive is picked from the list.
        /// </summary>
        private void cmbDrive_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hides the validation tooltip once the user clicks the drive list.
        /// </summary>
        private void cmbDrive_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbDrive);
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace, so the port box holds
        /// digits or nothing.
        /// </summary>
        private void txtServerPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then the base form.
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
        /// Tab order runs drive, server, port, database, user, password, multiple-system box,
        /// Configure, Close, and Enter follows it through ConnectionString_KeyDown. The password
        /// box masks input, and KeyPreview lets the form see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionString));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtServernm = new System.Windows.Forms.TextBox();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbDrive = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.mulsysCheck = new System.Windows.Forms.CheckBox();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "SERVER NAME && PORT";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(17, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "DATABASE NAME";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(17, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "USER ID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(17, 174);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "PASSWORD";
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCreate.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.Image = global::POS.Properties.Resources.ok;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCreate.Location = new System.Drawing.Point(168, 237);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(91, 45);
            this.btnCreate.TabIndex = 8;
            this.btnCreate.Text = "Configure..";
            this.btnCreate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(258, 237);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 45);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtServernm
            // 
            this.txtServernm.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServernm.Location = new System.Drawing.Point(168, 84);
            this.txtServernm.Name = "txtServernm";
            this.txtServernm.Size = new System.Drawing.Size(194, 26);
            this.txtServernm.TabIndex = 2;
            // 
            // txtDBName
            // 
            this.txtDBName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBName.Location = new System.Drawing.Point(168, 112);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(163, 26);
            this.txtDBName.TabIndex = 4;
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserId.Location = new System.Drawing.Point(168, 140);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(82, 26);
            this.txtUserId.TabIndex = 5;
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPwd.Location = new System.Drawing.Point(168, 168);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(163, 26);
            this.txtPwd.TabIndex = 6;
            this.txtPwd.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(17, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Database Configuration......";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(17, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 15);
            this.label6.TabIndex = 12;
            this.label6.Text = "CHOOSE DRIVE";
            // 
            // cmbDrive
            // 
            this.cmbDrive.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDrive.FormattingEnabled = true;
            this.cmbDrive.Location = new System.Drawing.Point(168, 56);
            this.cmbDrive.Name = "cmbDrive";
            this.cmbDrive.Size = new System.Drawing.Size(82, 26);
            this.cmbDrive.TabIndex = 1;
            this.cmbDrive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDrive_KeyPress);
            this.cmbDrive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbDrive_MouseClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(17, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 15);
            this.label7.TabIndex = 14;
            this.label7.Text = "MULTIPLE SYSTEM";
            // 
            // mulsysCheck
            // 
            this.mulsysCheck.AutoSize = true;
            this.mulsysCheck.Location = new System.Drawing.Point(168, 200);
            this.mulsysCheck.Name = "mulsysCheck";
            this.mulsysCheck.Size = new System.Drawing.Size(15, 14);
            this.mulsysCheck.TabIndex = 7;
            this.mulsysCheck.UseVisualStyleBackColor = true;
            // 
            // txtServerPort
            // 
            this.txtServerPort.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerPort.Location = new System.Drawing.Point(364, 84);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(64, 26);
            this.txtServerPort.TabIndex = 3;
            this.txtServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtServerPort_KeyPress);
            // 
            // ConnectionString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(441, 315);
            this.Controls.Add(this.txtServerPort);
            this.Controls.Add(this.mulsysCheck);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbDrive);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.txtDBName);
            this.Controls.Add(this.txtServernm);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionString";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CONNECTING DATABASE";
            this.Load += new System.EventHandler(this.ConnectionString_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectionString_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
