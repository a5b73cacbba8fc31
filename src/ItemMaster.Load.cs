/*
 * Prepares the item master form when it opens. It reads the session, firm and working date out of
 * the parent window's title, and per-machine settings from an INI file. It then reads a series of
 * per-machine, per-firm switches from ATTRIBUTESRECORD and stores each as a "True"/"False" string
 * in fields that other members of the class read. It fills the lookup combos, the autocomplete
 * lists and the POS grid, calling the bind helpers in a fixed order, and shows or hides controls
 * according to the switches. Finally it applies any tax-structure changes due on the working date
 * to matching items and, when reorder warnings apply, starts a timer. Every step reuses the form's
 * shared con, cmd, da, ds and dt fields, and any error stops the remaining steps and is reported
 * in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using POS.CLASS;
using POS.Properties;

namespace POS
{
	public partial class ItemMaster : Form
	{
		/// <summary>
		/// Every step runs inside one try block, so the first exception skips everything after it
		/// and leaves later fields holding whatever they held before. Each step replaces the shared
		/// cmd, da, ds and dt fields, so a step cannot read back an earlier step's results from
		/// them.
		/// </summary>
		private void Item_Master_Load(object sender, EventArgs e)
		{
			try
			{
				// The cast throws InvalidCastException when the MDI parent is not a Login form,
				// and the general catch below reports it.
				Login login2 = (Login)MdiParent;
				// The form takes the size of the primary screen's working area, which leaves out
				// the taskbar.
				Size = Screen.PrimaryScreen.WorkingArea.Size;
				// label21 and cmbType are hidden here, and nothing later in this handler makes
				// them visible again.
				label21.Visible = false;
				cmbType.Visible = false;
				chkActive.Checked = true;
				lblMPPER.Text = "0";
				lblMPAMT.Text = "0";
				lblSPPER.Text = "0";
				lblSPAMT.Text = "0";
				lblDAPPON.Text = "";
				// The session, firm and working date all come from the parent window's title text.
				// When a pattern is not found, the match is empty and the field becomes an empty
				// string, which is then passed to every query that filters on it.
				string text = MdiParent.Text;
				// For a title such as "A--7-8", IndexOf returns 1 and Substring(2) gives "-7-8",
				// so the regex matches "7-8". When "--" is absent, IndexOf returns -1 and
				// Substring(0) searches the whole title.
				int num = text.IndexOf("--");
				string input = text.Substring(num + 1);
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(\\d+)[-](\\d+)");
				System.Text.RegularExpressions.Match match = regex.Match(input);
				session = match.Value;
				// The lazy capture takes the text between "->" and the first "-@-" after it. For
				// "x-> Main -@- y" the group is " Main ", which trims to "Main".
				string pattern = "->(.*?)-@-";
				System.Text.RegularExpressions.Match match2 = System.Text.RegularExpressions.Regex.Match(text, pattern);
				firm = match2.Groups[1].Value.Trim();
				// The first run of three slash-separated numbers in the title becomes the working
				// date. The same string seeds the text of both date pickers and is later passed to
				// the tax-change query with style 103, which reads it as day/month/year.
				System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex("(\\d+)[/](\\d+)[/](\\d+)");
				System.Text.RegularExpressions.Match match3 = regex2.Match(text);
				date = match3.Value;
				dateMFG.Text = date;
				dateExpiry.Text = date;
				// The machine name keys every ATTRIBUTESRECORD lookup below, so the switches can
				// differ from one workstation to another.
				mname = Environment.MachineName;
				GETITEMSERIES();
				reportpath = "C:\\ZENTETRA\\";
				// The settings come from SETTING.ini in a fixed folder, and each key is read from
				// its SP section.
				IniFile iniFile = new IniFile(reportpath + "SETTING.ini");
				clearsupp = iniFile.IniReadValue("SP", "CLEARSUPP");
				imtca = iniFile.IniReadValue("SP", "IMTCA");
				hsnlencmp = iniFile.IniReadValue("SP", "HSNLENCMP");
				// Convert.ToInt32 throws FormatException when HSNLEN is not a whole number. The
				// load then ends here through the general catch, before any lookup list is filled.
				hsnlen = Convert.ToInt32(iniFile.IniReadValue("SP", "HSNLEN"));
				// Each ATTRIBUTESRECORD call looks up one named switch for this machine and firm.
				// The first row's Active column is kept as a string and compared against "True"
				// later.
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Def Loc POS");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				// Fill opens a closed connection and closes it again afterwards, so no explicit
				// Open is needed around adapter calls.
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					dlcpos = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					// A missing row counts as "False", the same value as a switch that is present
					// but off.
					dlcpos = "False";
				}
				// These helpers also use the shared cmd, da, ds and dt fields, so anything they
				// leave there is overwritten by the next step.
				ALIASBIND();
				MANUFACTBIND();
				BOXLOCATIONBIND();
				BOXCOLUMNBIND();
				BOXBOXBIND();
				DGVITEMBIND();
				// Description suggestions are the first column of each PMITEMDESC row. Suggest
				// mode shows a drop-down of matches without filling in text inline.
				AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();
				cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "PMITEMDESC");
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				dt = new DataTable();
				da.Fill(dt);
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					autoCompleteStringCollection.Add(dt.Rows[i][0].ToString());
				}
				txtDescription.AutoCompleteMode = AutoCompleteMode.Suggest;
				txtDescription.AutoCompleteSource = AutoCompleteSource.CustomSource;
				txtDescription.AutoCompleteCustomSource = autoCompleteStringCollection;
				// Item code suggestions are built the same way from the first column of the
				// ITEMBIND rows.
				AutoCompleteStringCollection autoCompleteStringCollection2 = new AutoCompleteStringCollection();
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMBIND");
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				dt = new DataTable();
				da.Fill(dt);
				for (int j = 0; j < dt.Rows.Count; j++)
				{
					autoCompleteStringCollection2.Add(dt.Rows[j][0].ToString());
				}
				txtICode.AutoCompleteMode = AutoCompleteMode.Suggest;
				txtICode.AutoCompleteSource = AutoCompleteSource.CustomSource;
				txtICode.AutoCompleteCustomSource = autoCompleteStringCollection2;
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Cust. Identifier Wise");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					searchcustid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					searchcustid = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					savemrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					savemrp = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show POS Description");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Mandatory All");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					mall = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					mall = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Item Print Name");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				// This fill and some later ones use the default table name, so their rows are read
				// through Tables[0] instead of a named table.
				da.Fill(ds);
				// chkPNTNAME is hidden when the switch row is missing or its Active is "False".
				// Any other value leaves the checkbox's visibility as designed.
				if (ds.Tables[0].Rows.Count > 0)
				{
					if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("False"))
					{
						chkPNTNAME.Visible = false;
					}
				}
				else
				{
					chkPNTNAME.Visible = false;
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "HSN Mandatory");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					hsnmandatory = ds.Tables[0].Rows[0]["Active"].ToString();
				}
				else
				{
					hsnmandatory = "False";
				}
				// ExecuteNonQuery, unlike an adapter fill, needs an open connection, so Open and
				// Close are explicit here. The three VarChar(120) outputs are read only after the
				// call returns.
				cmd = new SqlCommand("SP_DBCONFIGCHECK", con);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddWithValue("@Action", (object)"Item");
				cmd.Parameters.AddWithValue("@Session", (object)session);
				cmd.Parameters.AddWithValue("@Firm", (object)firm);
				cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
				cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
				cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
				cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
				cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
				cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
				con.Open();
				cmd.ExecuteNonQuery();
				con.Close();
				// Each output is passed through EDLicense.Decrypt before it is stored. A DBNull
				// output turns into an empty string through ToString.
				tn = EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
				plantype = EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
				df = EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());
				// The UOM codes are fetched twice into separate DataSets so that cmbUOM and
				// cmbAlterUOM bind to different tables. Two combos bound to one list share a
				// single position through the form's BindingContext, so choosing in one would move
				// the other.
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMUOM");
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					cmbUOM.DataSource = ds.Tables[0];
					cmbUOM.DisplayMember = "UOM_Code";
					// SelectedIndex -1 leaves the combo blank until the user picks. When no rows
					// return, the combo is left unbound.
					cmbUOM.SelectedIndex = -1;
				}
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMUOM");
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					cmbAlterUOM.DataSource = ds.Tables[0];
					cmbAlterUOM.DisplayMember = "UOM_Code";
					cmbAlterUOM.SelectedIndex = -1;
				}
				// Only tax structures with status 'A-Active' are listed, sorted by code. The same
				// query runs again for cmbSTCODE, for the same separate-binding reason as the two
				// UOM combos.
				da = new SqlDataAdapter("select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code", con);
				ds = new DataSet();
				da.Fill(ds, "APOS_Tax_Structure");
				if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
				{
					cmbPurcTax.DataSource = ds.Tables["APOS_Tax_Structure"];
					cmbPurcTax.DisplayMember = "Tax_Structure_Code";
					cmbPurcTax.SelectedIndex = -1;
				}
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMBRAND");
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					// Brand, size, color and discount combos follow the same pattern: bind only
					// when rows exist, show one named column, and start with nothing selected.
					cmbBrand.DataSource = ds.Tables[0];
					cmbBrand.DisplayMember = "Brand_Description";
					cmbBrand.SelectedIndex = -1;
				}
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMSIZE");
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					cmbSize.DataSource = ds.Tables[0];
					cmbSize.DisplayMember = "Size";
					cmbSize.SelectedIndex = -1;
				}
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMCOLOR");
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					cmbColor.DataSource = ds.Tables[0];
					cmbColor.DisplayMember = "Color";
					cmbColor.SelectedIndex = -1;
				}
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMDISC");
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					cmbDisc.DataSource = ds.Tables[0];
					cmbDisc.DisplayMember = "Discount_Code";
					cmbDisc.SelectedIndex = -1;
				}
				cmd = new SqlCommand("ITEMRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOS");
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					// Columns are not generated from the table. Only the first grid column is
					// mapped to POS_Code, and any other designed columns stay unbound.
					dgvPOSACTIVE.AutoGenerateColumns = false;
					dgvPOSACTIVE.Columns[0].Name = "POS_Code";
					dgvPOSACTIVE.Columns[0].DataPropertyName = "POS_Code";
					dgvPOSACTIVE.DataSource = ds.Tables[0];
				}
				// POSBIND and DEFPOS run before the location lookup further down, which reads
				// cmbPOS.Text as these calls leave it.
				POSBIND();
				DEFPOS();
				da = new SqlDataAdapter("select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code", con);
				ds = new DataSet();
				da.Fill(ds, "APOS_Tax_Structure");
				if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
				{
					cmbSTCODE.DataSource = ds.Tables["APOS_Tax_Structure"];
					cmbSTCODE.DisplayMember = "Tax_Structure_Code";
					// Unlike the other combos, cmbSTCODE preselects its first code, so it has a
					// value even if the user never opens it.
					cmbSTCODE.SelectedIndex = 0;
				}
				CATEGORYBIND();
				GROUPBIND();
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Reorder Level Warning");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					reorder = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					reorder = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show ISBN");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					sISBN = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					sISBN = "False";
				}
				// With the switch on, the labels read "ISBN No." and "Publisher Name". Any other
				// value, including a missing row, gives "EAN Code" and "Department".
				if (sISBN == "True")
				{
					label7.Text = "ISBN No.";
					label4.Text = "Publisher Name";
				}
				else
				{
					label7.Text = "EAN Code";
					label4.Text = "Department";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Barcode Occurrence");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					sbarcodeoccurr = ds.Tables[0].Rows[0]["Active"].ToString();
					// dgvBarcode is only ever made visible here. With the switch off, its
					// visibility stays as designed.
					if (sbarcodeoccurr == "True")
					{
						dgvBarcode.Visible = true;
					}
				}
				else
				{
					sbarcodeoccurr = "False";
				}
				// assignloc takes the first location the firm has marked with Default_Set. When no
				// row exists, it keeps its previous value.
				da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm", con);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_DefaultLocation");
				if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
				{
					assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Set Expire");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					sexpire = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					sexpire = "False";
				}
				// The expiry checkbox mirrors the switch. It is unchecked unless Active is exactly
				// "True".
				if (sexpire == "True")
				{
					chkExpire.Checked = true;
				}
				else
				{
					chkExpire.Checked = false;
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Set Open Rate");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					setopenrate = ds.Tables[0].Rows[0]["Active"].ToString();
				}
				else
				{
					setopenrate = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Color Size");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				// The named table and Tables[0] are the same single table filled here. Only a
				// "True" switch sets scz and shows the size and color controls and btnSCMaster.
				// Otherwise scz keeps its previous value and their visibility is not changed.
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0 && ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
				{
					scz = "True";
					lblSize.Visible = true;
					cmbSize.Visible = true;
					lblColor.Visible = true;
					cmbColor.Visible = true;
					btnSCMaster.Visible = true;
				}
				// A location assigned to the POS shown in cmbPOS takes priority. With no
				// assignment, defloc falls back to assignloc: a POS with no row and a default
				// location of "Main" gives defloc "Main".
				da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm", con);
				da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_LocationAssign");
				if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
				{
					defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
				}
				else
				{
					defloc = assignloc;
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "OT Rate");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					otrate = ds.Tables[0].Rows[0]["Active"].ToString();
				}
				else
				{
					otrate = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Do not Allow Item Rate Above MRP");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					amrpprice = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					amrpprice = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Do not Allow Item Rate Below Purchase Cost");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					bcprice = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					bcprice = "False";
				}
				cmd = new SqlCommand("ATTRIBUTESRECORD", con);
				cmd.CommandType = CommandType.StoredProcedure;
				da = new SqlDataAdapter(cmd);
				da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Item Profit/Margin");
				da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds, "APOS_Attributes");
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					sipm = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
				}
				else
				{
					sipm = "False";
				}
				// Only the exact string "False" hides grpBoxPM. Because a missing row also yields
				// "False", the group stays visible only when a row exists with some other value.
				if (sipm == "False")
				{
					grpBoxPM.Visible = false;
				}
				// These four helpers run only after every switch above has been stored.
				OPENRATECHECKED();
				EXPIRECHECKED();
				DISCORDER();
				DEFDISCMARGIN();
				// Inserting at positions 2, 3 and 4 needs the grid to hold at least two columns
				// already, because Insert throws ArgumentOutOfRangeException for an index beyond
				// the column count. The Tax Code, Active and Delete columns get no
				// DataPropertyName.
				DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
				dgvPOSACTIVE.Columns.Insert(2, dataGridViewTextBoxColumn);
				dataGridViewTextBoxColumn.HeaderText = "Tax Code";
				DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
				dgvPOSACTIVE.Columns.Insert(3, dataGridViewCheckBoxColumn);
				dataGridViewCheckBoxColumn.HeaderText = "Active";
				dataGridViewCheckBoxColumn.Width = 60;
				DataGridViewImageColumn dataGridViewImageColumn = new DataGridViewImageColumn();
				dgvPOSACTIVE.Columns.Insert(4, dataGridViewImageColumn);
				// The delete icon is looked up by resource name. GetObject returns null when no
				// resource has that name, and the cast then gives a null image.
				dataGridViewImageColumn.Image = (Image)Resources.ResourceManager.GetObject("delete-dgv-icon");
				dataGridViewImageColumn.HeaderText = "Delete";
				dataGridViewImageColumn.Width = 55;
				// This selects the pending tax-structure changes whose Effect_Date equals the
				// working date. CONVERT style 103 parses the date string as dd/mm/yyyy.
				da = new SqlDataAdapter("select Group_Code,POS_Code,Old_TaxStruc,New_TaxStruc,Status,Effect_Date from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Date,103)", con);
				da.SelectCommand.Parameters.AddWithValue("@Date", date);
				dt = new DataTable();
				da.Fill(dt);
				// foreach keeps enumerating the table it started with, so reassigning dt inside
				// the loop does not change which change rows are visited.
				foreach (DataRow item in dt.AsEnumerable())
				{
					// A new code of "NT" gives Tax_Type "N-NonTaxable". Any other code, including
					// an empty one, gives "T-Taxable".
					if (item["New_TaxStruc"].ToString() == "NT")
					{
						TaxType = "N-NonTaxable";
					}
					else
					{
						TaxType = "T-Taxable";
					}
					// Items matching the change's group, old tax code and POS for this firm are
					// updated one at a time. Each update opens and closes the connection, because
					// ExecuteNonQuery needs it open.
					da = new SqlDataAdapter("select Item_Code from APOS_Item_Master where Item_Group=@Item_Group and Tax=@Tax and POS_Code=@POS_Code and Firm=@Firm", con);
					da.SelectCommand.Parameters.AddWithValue("@Item_Group", item["Group_Code"].ToString());
					da.SelectCommand.Parameters.AddWithValue("@Tax", item["Old_TaxStruc"].ToString());
					da.SelectCommand.Parameters.AddWithValue("@POS_Code", item["POS_Code"].ToString());
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					foreach (DataRow item2 in dt.AsEnumerable())
					{
						cmd = new SqlCommand("update APOS_Item_Master set Tax=@Tax, Tax_Type=@Tax_Type where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", con);
						cmd.Parameters.AddWithValue("@Tax", item["New_TaxStruc"].ToString());
						cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
						cmd.Parameters.AddWithValue("@Item_Code", item2["Item_Code"].ToString());
						cmd.Parameters.AddWithValue("@POS_Code", item["POS_Code"].ToString());
						cmd.Parameters.AddWithValue("@Firm", firm);
						con.Open();
						cmd.ExecuteNonQuery();
						con.Close();
					}
					// After the items for a change row are updated, the change rows whose
					// Effect_Date matches this row's date string, as converted with style 103, are
					// deleted.
					cmd = new SqlCommand("delete from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Effect_Date,103)", con);
					cmd.Parameters.AddWithValue("@Effect_Date", item["Effect_Date"].ToString());
					con.Open();
					cmd.ExecuteNonQuery();
					con.Close();
				}
				if (reorder == "True")
				{
					// This runs only when the reorder switch is "True". It finds purchase rows for
					// the firm whose ReOrder_Level is above FQOH.
					da = new SqlDataAdapter("select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH and Firm=@Firm", con);
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					if (dt.Rows.Count > 0)
					{
						// The timer fires timer1_Tick every 3000 ms, that is every 3 seconds. It
						// starts only when at least one such row exists.
						timer1.Interval = 3000;
						timer1.Tick += timer1_Tick;
						timer1.Start();
					}
				}
			}
			catch (SqlException ex)
			{
				// Database errors and other errors are shown under different titles. Either way,
				// every step after the failing one is skipped.
				MessageBox.Show(ex.Message, "Error 732", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message, "Error 737", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Closing in finally covers an exception thrown between an explicit Open and its
				// Close, such as a failing update. Closing an already closed connection does
				// nothing.
				con.Close();
			}
		}
	}
}
