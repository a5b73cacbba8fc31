/*
 * Sets up a new company's database on first run and fills the company form with lookup lists and
 * machine identifiers. Callers pass the target drive through GETDRIVE before the form loads. On
 * load, the form reads the local connection string, creates the database files in a folder on that
 * drive through the server's master database, then creates and seeds the city, state and drive
 * tables and binds their distinct values to the city, state and country combo boxes. An INI file
 * sets the mobile number length and decides which hardware keys LOADHPKEY shows.
 * ValidateFinancialYear checks a session string such as "2015-2016" against the end date picker,
 * and WndProc stops the window from being dragged.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Data;
using POS.CLASS;

namespace POS
{
	public partial class CreateCompany : Form
	{
		/// <summary>
		/// Built in the constructor from the DataLAccess connection string; the Load handler's
		/// finally block closes it.
		/// </summary>
		private SqlConnection con;
		/// <summary>
		/// Second connection, built from the DataGAccess connection string.
		/// </summary>
		private SqlConnection oconn;
		private SqlCommand cmd;
		private SqlCommand cmdCLICENSEACTIVE;
		private SqlDataAdapter da;
		private SqlDataReader readerEnroll;
		private DataSet ds;
		private string getencrypt;
		private string encryptenroll;
		private string set;
		/// <summary>
		/// Holds whatever string PdData last received.
		/// </summary>
		private string set1;
		private string mpid;
		private string hdid;
		private string pid;
		private string padd;
		private string pcname;
		private string server;
		private string ipaddress;
		private string connectionstring;
		private string db;
		private string datasource;
		private string mdf;
		private string ldf;
		private string uid;
		private string pwd;
		/// <summary>
		/// Drive text copied from the caller's combo box by GETDRIVE; the Load handler appends the
		/// database folder name to it, so it is expected to end with a path separator such as
		/// "D:\".
		/// </summary>
		private string drive;
		private string strHostName;
		private string encryptpwd;
		private string adminpwd;
		private string pip;
		private string dnsaddress;
		private string enroll;
		private string mscheck;
		private string unienroll;
		private string mname;
		private string auid;

		private System.ComponentModel.IContainer components;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private TextBox txtFirm;
		private TextBox txtAddress1;
		private TextBox txtAddress2;
		private ComboBox cmbCity;
		private TextBox txtPinCode;
		private TextBox txtRegAddress1;
		private TextBox txtRegAddress2;
		private TextBox txtMobNoO;
		private TextBox txtMobNoR;
		private TextBox txtFax;
		private TextBox txtEMail;
		private TextBox txtWebSite;
		private TextBox txtCSName;
		private TextBox txtSuperUid;
		private TextBox txtSuperPwd;
		private Button btnSave;
		private Button btnClose;
		private Label label19;
		private Label label20;
		private Label label18;
		private Label label17;
		private CheckBox checkBox3;
		private GroupBox groupBox1;
		private Label label21;
		private Label label16;
		private TextBox txtProcessorkey;
		private TextBox txtHardwarekey;
		private TextBox txtContactPerson;
		private Label label15;
		private ComboBox cmbCountry;
		private ComboBox cmbState;
		private Label label23;
		private Label label22;
		private TextBox txtCST;
		private Label label24;
		private TextBox txtTIN;
		private Label label1;
		private Label label25;
		private TextBox txtLocation;
		private Label label26;
		private MaskedTextBox txtSession;
		private Label label29;
		private TextBox txtMachineUid;
		private Label label28;
		private Label label27;
		private DateTimePicker dateEnd;
		private DateTimePicker dateStart;
		private PictureBox pbLoadHPKey;

		private DataLAccess dlac = new DataLAccess();
		private DataGAccess dgac = new DataGAccess();

		/// <summary>
		/// Set by GETDRIVE.
		/// </summary>
		private string fileName = "";

		/// <summary>
		/// Defaults to "Y", but LOADHPKEY overwrites this flag and the next two from the INI file
		/// before reading them.
		/// </summary>
		private string checkpid = "Y";
		private string checkhdid = "Y";
		private string generatemachineuid = "Y";

		/// <summary>
		/// Default length, replaced on load by the SP/MOBNOLEN INI value and applied as MaxLength
		/// to both mobile number boxes.
		/// </summary>
		private int mobnolength = 10;

		private ToolTip tooltip = new ToolTip();

		/// <summary>
		/// Both data-access objects build their connections first, so con and oconn get independent
		/// copies of the connection strings, and connectionstring keeps the local one for the Load
		/// handler to split into server, catalog and credentials.
		/// </summary>
		public CreateCompany()
		{
			dlac.CreateConnection();
			con = new SqlConnection(dlac.SqlCon.ConnectionString);
			dgac.CreateConnection();
			oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
			connectionstring = dlac.SqlCon.ConnectionString;
			InitializeComponent();
		}

        #region Main Form Class
        /// <summary>
        /// Message 274 is WM_SYSCOMMAND; masking WParam with 0xFFF0 drops the low four bits that
        /// Windows uses internally, so the result can be compared with SC_MOVE (0xF010). Swallowing
        /// only that command keeps the form fixed in place, and every other message still reaches
        /// the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == 274)
			{
				if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
				{
					//Cancels the move operation
					return;
				}
			}
			base.WndProc(ref m);
		}
		#endregion


		/// <summary>
		/// Stores the given string in set1; get.ToString() on a string returns the same text.
		/// </summary>
		public void PdData(string get)
		{
			set1 = get.ToString();
		}
		/// <summary>
		/// Must run before the form loads, because the Load handler builds the database path from
		/// drive when it runs; the mscheck and fileName values are only stored here.
		/// </summary>
		public void GETDRIVE(ComboBox getdrive,string MS,string fnm)
		{
			drive = getdrive.Text;
			mscheck = MS;
			fileName = fnm;
		}

		/// <summary>
		/// Sends one ICMP echo to the host and returns the address that replied, or null when the
		/// reply status is anything but Success.
		/// </summary>
		public static IPAddress GetIPAddress(string hostName)
		{
			Ping p = new Ping();
			PingReply r;
			r = p.Send(hostName);
			if (r.Status == IPStatus.Success)
			{
				return r.Address;
			}
			return null;
		}

		/// <summary>
		/// Wraps a name in square brackets for T-SQL and doubles any closing bracket inside it, so
		/// "a]b" becomes "[a]]b]" and the name cannot end the identifier early.
		/// </summary>
		private static string QuoteName(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}

		private void CreateCompany_Load(object sender, EventArgs e)
		{
			label25.Visible = true;
			txtLocation.Visible = true;
			txtLocation.Text = "Store";

			mname = Environment.MachineName;

			CLASS.IniFile ini = new CLASS.IniFile("C:\\ZENTETRA\\SETTING.ini");

			// This read sits outside the try block, so a value that Convert.ToInt32 cannot parse
			// throws out of the Load handler instead of reaching the error message boxes below.
			mobnolength = Convert.ToInt32(ini.IniReadValue("SP", "MOBNOLEN"));

			txtMobNoO.MaxLength = mobnolength;
			txtMobNoR.MaxLength = mobnolength;

            // Splits the local connection string into server, catalog and SQL login, which are
            // reused below for the master connection and for the connection to the new database.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.ConnectionString = connectionstring;

			datasource = builder.DataSource;
			db = builder.InitialCatalog;
			uid = builder.UserID;
			pwd = builder.Password;

			pcname = SystemInformation.ComputerName;
			ipaddress = GetIPAddress(System.Net.Dns.GetHostName()).ToString();

			// Builds a TCP address to this machine on port 1433; the connections below use
			// datasource instead.
			server = "tcp:" + pcname + ",1433";
			try
			{
				string drive_Database;
				// With drive "D:\" and catalog "Shop", the folder is "D:\PCSNP_Database" and the
				// files below become "D:\PCSNP_Database\Shop.mdf" and "...\Shop.ldf".
				// CreateDirectory does nothing if the folder already exists.
				drive_Database = drive + "PCSNP_Database";
				System.IO.Directory.CreateDirectory(drive_Database);

				mdf = drive_Database + "\\" + db + ".mdf";
				ldf = drive_Database + "\\" + db + ".ldf";

				System.IO.DirectoryInfo pdirectory = new System.IO.DirectoryInfo(drive_Database);
				SqlConnection olliconn;
				// CREATE DATABASE must run from master, because the target catalog does not exist
				// yet.
				olliconn = new SqlConnection("Server='" + datasource + "';uid='" + uid + "';pwd='" + pwd + "';database=master");


				if (pdirectory.Exists == false)
				{
					pdirectory.Delete();
				}
				if (pdirectory.Exists == true)
				{
					// Both data and log files start at 10 MB, grow by 10% and stop at 700 MB. The
					// logical names are bracket-quoted, and single quotes in the file paths are
					// doubled so they stay inside the T-SQL string literals.
					SqlCommand cmdCreateDb = new SqlCommand(" CREATE DATABASE  " + QuoteName(db) + "  ON PRIMARY (NAME = " + QuoteName(db + "_Data") + ", FILENAME = '" + mdf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%) LOG ON (NAME = " + QuoteName(db + "_Log") + ", FILENAME = '" + ldf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%)", olliconn);
					try
					{
						olliconn.Open();
						cmdCreateDb.ExecuteNonQuery();
						MessageBox.Show("DataBase is Created Successfully", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					catch (System.Exception excep)
					{
						// Any failure here, including a database that already exists, shows the
						// error and a generic message and then closes the form. The return still
						// runs both finally blocks, so the master connection and con are closed.
						MessageBox.Show(excep.Message.ToString());
						MessageBox.Show("Something wrong or Database Already Exist or You are Client ", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						Close();
						return;
					}
					finally
					{
						if (olliconn.State == ConnectionState.Open)
						{
							olliconn.Close();
						}
					}
				}

				// Connects straight to the new catalog, so the tables below are created there and
				// not in master.
				SqlConnection dbconn = new SqlConnection("Server='" + datasource + "';database='" + db + "';uid='" + uid + "';pwd='" + pwd + "'");
				SqlCommand cmd = new SqlCommand("create table AUTO_Drive(Drive nvarchar(max))", dbconn);
				// Each insert fills only City; the State, Country, Firm and Session columns stay
				// NULL in these rows.
				SqlCommand cmd1 = new SqlCommand("create table AUTO_City(City nvarchar(50),State nvarchar(50),Country nvarchar(50),Firm nvarchar(120),Session nvarchar(20))", dbconn);
				SqlCommand cmd2 = new SqlCommand("insert into AUTO_City(City)values('Kanpur')", dbconn);
				SqlCommand cmd3 = new SqlCommand("insert into AUTO_City(City)values('Dehradun')", dbconn);
				SqlCommand cmd4 = new SqlCommand("insert into AUTO_City(City)values('Lucknow')", dbconn);
				SqlCommand cmd5 = new SqlCommand("insert into AUTO_City(City)values('Merrut')", dbconn);
				SqlCommand cmd6 = new SqlCommand("insert into AUTO_City(City)values('Moradabad')", dbconn);
				SqlCommand cmd7 = new SqlCommand("insert into AUTO_City(City)values('Etawah')", dbconn);
				SqlCommand cmd8 = new SqlCommand("insert into AUTO_City(City)values('Ramnagar')", dbconn);
				SqlCommand cmd9 = new SqlCommand("insert into AUTO_City(City)values('Bareilly')", dbconn);
				SqlCommand cmd10 = new SqlCommand("insert into AUTO_City(City)values('Gurgaon')", dbconn);
				SqlCommand cmd11 = new SqlCommand("insert into AUTO_City(City)values('Faridabad')", dbconn);
				SqlCommand cmd12 = new SqlCommand("insert into AUTO_City(City)values('Bijnor')", dbconn);
				SqlCommand cmd13 = new SqlCommand("insert into AUTO_City(City)values('Haldwani')", dbconn);
				SqlCommand cmd14 = new SqlCommand("insert into AUTO_City(City)values('Haridwar')", dbconn);
				SqlCommand cmd15 = new SqlCommand("insert into AUTO_City(City)values('Rudrapur')", dbconn);
				SqlCommand cmd16 = new SqlCommand("insert into AUTO_City(City)values('Ghaziabad')", dbconn);
				SqlCommand cmd17 = new SqlCommand("insert into AUTO_City(City)values('Bijnor')", dbconn);
				SqlCommand cmd18 = new SqlCommand("insert into AUTO_City(City)values('Gandhinagar')", dbconn);
				SqlCommand cmd19 = new SqlCommand("insert into AUTO_City(City)values('Varansi')", dbconn);
				SqlCommand cmd20 = new SqlCommand("insert into AUTO_City(City)values('Pune')", dbconn);
				SqlCommand cmd21 = new SqlCommand("insert into AUTO_City(City)values('Bhopal')", dbconn);
				// The second column holds a two-character state code kept as text, so leading
				// zeros such as "07" survive.
				SqlCommand cmdvar = new SqlCommand("CREATE TABLE [dbo].[AUTO_State]([Country] [nvarchar](50) NULL,[State] [nvarchar](50) NULL,[StateCode] [varchar](7) NULL,[Firm] [nvarchar](120) NULL,[Session] [nvarchar](20) NULL) ON [PRIMARY]", dbconn);
				SqlCommand cmd22 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Andhra Pradesh','37')", dbconn);
				SqlCommand cmd23 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Arunachal Pradesh','12')", dbconn);
				SqlCommand cmd24 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Assam','18')", dbconn);
				SqlCommand cmd25 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Bihar','10')", dbconn);
				SqlCommand cmd26 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Chhattisgarh','22')", dbconn);
				SqlCommand cmd27 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Delhi','07')", dbconn);
				SqlCommand cmd28 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Goa','30')", dbconn);
				SqlCommand cmd29 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Gujarat','24')", dbconn);
				SqlCommand cmd30 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Haryana','06')", dbconn);
				SqlCommand cmd31 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Himachal Pradesh','02')", dbconn);
				SqlCommand cmd32 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Jammu and Kashmir','01')", dbconn);
				SqlCommand cmd33 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Jharkhand','20')", dbconn);
				SqlCommand cmd34 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Karnataka','29')", dbconn);
				SqlCommand cmd35 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Kerala','32')", dbconn);
				SqlCommand cmd36 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Lakshadweep Islands','31')", dbconn);
				SqlCommand cmd37 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Madhya Pradesh','23')", dbconn);
				SqlCommand cmd38 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Maharashtra','27')", dbconn);
				SqlCommand cmd39 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Manipur','14')", dbconn);
				SqlCommand cmd40 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Meghalaya','17')", dbconn);
				SqlCommand cmd41 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Mizoram','15')", dbconn);
				SqlCommand cmd42 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Nagaland','13')", dbconn);
				SqlCommand cmd43 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Odisha','21')", dbconn);
				SqlCommand cmd44 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Pondicherry','34')", dbconn);
				SqlCommand cmd45 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Punjab','03')", dbconn);
				SqlCommand cmd46 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Rajasthan','08')", dbconn);
				SqlCommand cmd47 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Sikkim','11')", dbconn);
				SqlCommand cmd48 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Tamil Nadu','33')", dbconn);
				SqlCommand cmd49 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Telangana','36')", dbconn);
				SqlCommand cmd50 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Tripura','16')", dbconn);
				SqlCommand cmd51 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Uttar Pradesh','09')", dbconn);
				SqlCommand cmd52 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Uttarakhand','05')", dbconn);
				SqlCommand cmd53 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','West Bengal','19')", dbconn);
				SqlCommand cmd54 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Andaman and Nicobar Islands','35')", dbconn);
				SqlCommand cmd55 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Chandigarh','04')", dbconn);
				SqlCommand cmd56 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Dadra & Nagar Haveli and Daman & Diu','26')", dbconn);
				SqlCommand cmd57 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Ladakh','38')", dbconn);
				SqlCommand cmd58 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('India','Other Territory','97')", dbconn);
				SqlCommand cmd59 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('Nepal','Kathmandu','00')", dbconn);
				SqlCommand cmd60 = new SqlCommand("insert into AUTO_State(Country,State,StateCode)values('China','Bizing','00')", dbconn);
				// Parameterized, so any drive text is stored as given; a null drive becomes an
				// empty string.
				SqlCommand cmddrv = new SqlCommand("insert into AUTO_Drive(Drive)values(@drive)", dbconn);
				cmddrv.Parameters.AddWithValue("@drive", drive ?? "");
				dbconn.Open();
				// Order matters: the city table is created before its inserts and cmdvar creates
				// the state table before cmd22 to cmd60 insert into it. The drive table (cmd) is
				// created just before cmddrv writes to it. An exception partway through leaves the
				// tables and rows created so far and jumps to the catch blocks, so the combo boxes
				// are not filled.
				cmd1.ExecuteNonQuery();
				cmd2.ExecuteNonQuery();
				cmd3.ExecuteNonQuery();
				cmd4.ExecuteNonQuery();
				cmd5.ExecuteNonQuery();
				cmd6.ExecuteNonQuery();
				cmd7.ExecuteNonQuery();
				cmd8.ExecuteNonQuery();
				cmd9.ExecuteNonQuery();
				cmd10.ExecuteNonQuery();
				cmd11.ExecuteNonQuery();
				cmd12.ExecuteNonQuery();
				cmd13.ExecuteNonQuery();
				cmd14.ExecuteNonQuery();
				cmd15.ExecuteNonQuery();
				cmd16.ExecuteNonQuery();
				cmd17.ExecuteNonQuery();
				cmd18.ExecuteNonQuery();
				cmd19.ExecuteNonQuery();
				cmd20.ExecuteNonQuery();
				cmd21.ExecuteNonQuery();
				cmdvar.ExecuteNonQuery();
				cmd22.ExecuteNonQuery();
				cmd23.ExecuteNonQuery();
				cmd24.ExecuteNonQuery();
				cmd25.ExecuteNonQuery();
				cmd26.ExecuteNonQuery();
				cmd27.ExecuteNonQuery();
				cmd28.ExecuteNonQuery();
				cmd29.ExecuteNonQuery();
				cmd30.ExecuteNonQuery();
				cmd31.ExecuteNonQuery();
				cmd32.ExecuteNonQuery();
				cmd33.ExecuteNonQuery();
				cmd34.ExecuteNonQuery();
				cmd35.ExecuteNonQuery();
				cmd36.ExecuteNonQuery();
				cmd37.ExecuteNonQuery();
				cmd38.ExecuteNonQuery();
				cmd39.ExecuteNonQuery();
				cmd40.ExecuteNonQuery();
				cmd41.ExecuteNonQuery();
				cmd42.ExecuteNonQuery();
				cmd43.ExecuteNonQuery();
				cmd44.ExecuteNonQuery();
				cmd45.ExecuteNonQuery();
				cmd46.ExecuteNonQuery();
				cmd47.ExecuteNonQuery();
				cmd48.ExecuteNonQuery();
				cmd49.ExecuteNonQuery();
				cmd50.ExecuteNonQuery();
				cmd51.ExecuteNonQuery();
				cmd52.ExecuteNonQuery();
				cmd53.ExecuteNonQuery();
				cmd54.ExecuteNonQuery();
				cmd55.ExecuteNonQuery();
				cmd56.ExecuteNonQuery();
				cmd57.ExecuteNonQuery();
				cmd58.ExecuteNonQuery();
				cmd59.ExecuteNonQuery();
				cmd60.ExecuteNonQuery();
				cmd.ExecuteNonQuery();
				cmddrv.ExecuteNonQuery();
				dbconn.Close();
				// DISTINCT means a city inserted more than once still appears only once in the
				// list. The adapter opens and closes the already closed dbconn itself during Fill.
				string citystate = "select distinct City from AUTO_City";
				da = new SqlDataAdapter(citystate, dbconn);
				ds = new DataSet();
				da.Fill(ds, "AUTO_City");
				if (ds.Tables["AUTO_City"].Rows.Count > 0)
				{
					cmbCity.DataSource = ds.Tables["AUTO_City"];
					cmbCity.DisplayMember = "City";
					// Binding selects the first row by default; -1 clears that so the user must
					// pick a city.
					cmbCity.SelectedIndex = -1;
				}
				string cnstate = "select distinct State from AUTO_State";
				da = new SqlDataAdapter(cnstate, dbconn);
				// A new DataSet for each query gives each combo box its own DataTable, so
				// reassigning ds and da does not disturb the lists already bound.
				ds = new DataSet();
				da.Fill(ds, "AUTO_State");
				if (ds.Tables["AUTO_State"].Rows.Count > 0)
				{
					cmbState.DataSource = ds.Tables["AUTO_State"];
					cmbState.DisplayMember = "State";
					cmbState.SelectedIndex = -1;
				}
				// Reads the same state table again, but DISTINCT on Country collapses its rows to
				// one per country for the country list.
				string cncstate = "select distinct Country from AUTO_State";
				da = new SqlDataAdapter(cncstate, dbconn);
				ds = new DataSet();
				da.Fill(ds, "AUTO_State");
				if (ds.Tables["AUTO_State"].Rows.Count > 0)
				{
					cmbCountry.DataSource = ds.Tables["AUTO_State"];
					cmbCountry.DisplayMember = "Country";
					cmbCountry.SelectedIndex = -1;
				}

				// Runs only after every table step above succeeds; its own try/catch keeps
				// hardware-query errors from reaching the handlers below.
				LOADHPKEY();

				txtFirm.Focus();
			}
			catch (SqlException ex)
			{
				MessageBox.Show(ex.Message, "Error 318", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error 322", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				con.Close();
			}
		}

		/// <summary>
		/// Fills the processor, hard disk and machine UUID boxes, each only when its INI flag reads
		/// exactly "Y"; the match is case-sensitive, so "y" or an empty value leaves that box
		/// blank.
		/// </summary>
		private void LOADHPKEY()
		{
			try
			{
				CLASS.IniFile ini = new CLASS.IniFile("C:\\ZENTETRA\\SETTING.ini");
				checkpid = ini.IniReadValue("SP", "PROCID");
				checkhdid = ini.IniReadValue("SP", "HARDID");
				generatemachineuid = ini.IniReadValue("SP", "GENERATEMCHNUID");

				// All three boxes are cleared first, so a key whose flag is off, or which comes
				// after an exception, stays empty instead of keeping an older value.
				txtProcessorkey.Text = "";
				txtHardwarekey.Text = "";
				txtMachineUid.Text = "";
				if (checkpid == "Y")
				{

					pid = HardwareInfo.GetProcessorId();
					txtProcessorkey.Text = pid;
				}

				if (checkhdid == "Y")
				{
					hdid = HardwareInfo.GetHDDSerialNo();
					txtHardwarekey.Text = hdid;
				}

				if (generatemachineuid.Equals("Y"))
				{
					string serverName = "localhost";
					// Connects to WMI's root\CIMV2 namespace on the local machine with default
					// credentials.
					ManagementScope scope = new ManagementScope(String.Format("\\\\{0}\\root\\CIMV2", serverName), null);
					scope.Connect();
					ObjectQuery query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
					ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

					// If WMI returns more than one product row, each overwrites the box, so the
					// last UUID is the one shown.
					foreach (ManagementObject mobj in searcher.Get())
					{
						txtMachineUid.Text = mobj["UUID"].ToString();
					}
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns true only when the text is two four-digit years exactly one apart and the end
		/// date picker shows 31 March of the second year. Each failed check shows its own message
		/// box before it returns false.
		/// </summary>
		public bool ValidateFinancialYear(string financialYear)
		{
			// Validate the format using regular expressions
			Regex regex = new Regex(@"^\d{4}-\d{4}$");
			if (!regex.IsMatch(financialYear))
			{
				MessageBox.Show("Invalid financial year format. Please use the format yyyy-yyyy.");
				return false;
			}

			// Parse the start and end years
			string[] parts = financialYear.Split('-');
			// The regex already allows only digits here, so int.Parse gets four-digit numbers.
			int startYear = int.Parse(parts[0]);
			int endYear = int.Parse(parts[1]);

			// Validate the end year is not before the start year
			if (endYear < startYear)
			{
				MessageBox.Show("End year must be greater than or equal to start year.");
				return false;
			}

			// Validate the year difference is exactly 1
			if (startYear + 1 != endYear)
			{
				MessageBox.Show("The financial year should be in valid format.. Please use the format like 2015-2016.");
				return false;
			}

			// Define the actual start and end dates of the financial year
			DateTime startDate = new DateTime(startYear, 4, 1);
			DateTime endDate = new DateTime(endYear, 3, 31);

			DateTime dsdt = DateTime.Parse(dateStart.Text);

			// Validate the dateEnd matches the expected financial year end date
			DateTime edt = DateTime.Parse(dateEnd.Text); ;
			// DateTime equality compares time as well as date; endDate is midnight, so this holds
			// when the picker text parses to 31 March of endYear with no time part.
			if (edt != endDate)
			{
				MessageBox.Show("The financial year end date must be correct.");
				return false;
			}

			// Validate date range logic: startDate should not be after endDate
			if (startDate > endDate)
			{
				MessageBox.Show("The financial year start date cannot be after the end date.");
				return false;
			}

			// If all validations pass
			return true;
		}

	}
}
