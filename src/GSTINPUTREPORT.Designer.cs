using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using POS.Report;
using POS.CLASS;
using System.Text.RegularExpressions;


namespace POS
{
	public class GSTINPUTREPORT : System.Windows.Forms.Form
	{
		public delegate void delPASSDATA(string frm, string to, string tp, string ssn, string fm, string pcode, string pdef);

		public GSTINPUTREPORT()
		{
			dlac.CreateConnection();
			con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}
		SqlConnection con = new SqlConnection();
		DataLAccess dlac = new DataLAccess();
		SqlDataAdapter da;
		DataSet ds;
		DataTable dt;
		string def = "N";
		string frmdt; string todt; string type; string session; string firm; string poscode;
		string mname; string spd;
		string TIN;
		string header; string line;
		string path = ""; string getpath = "";

		private void GSTINPUTREPORT_Load(object sender, EventArgs e)
		{
			try
			{
				Login s = (Login)Owner;
				string str = Owner.Text;
				string res = str.Substring(str.IndexOf("--") + 1);
				Regex password = new Regex(@"(\d+)[-](\d+)");
				Match session1 = password.Match(res);
				session = session1.Value;
				string pattern = @"->(.*?)-@-";
				Match Frm = Regex.Match(str, pattern);
				firm = Frm.Groups[1].Value.Trim();
				Regex date = new Regex(@"(\d+)[/](\d+)[/](\d+)");
				Match Date = date.Match(str);
				dateFROM.Value = DateTime.ParseExact(Date.Value, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
				dateTO.Value = DateTime.ParseExact(Date.Value, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

				mname = Environment.MachineName;
				//-----------------------LOCATION
				string loc = "select Location from APOS_DefaultLocation where Default_Set='True'";
				da = new SqlDataAdapter(loc, con);
				ds = new DataSet();
				con.Open();
				da.Fill(ds, "APOS_DefaultLocation");
				con.Close();
				if (ds.Tables[0].Rows.Count > 0)
				{

					string loc1 = "select Location from APOS_DefaultLocation where Default_Set='False'";
					da = new SqlDataAdapter(loc1, con);
					DataSet ds2 = new DataSet();
					con.Open();
					da.Fill(ds2, "APOS_DefaultLocation");
					con.Close();

					ds.Tables[0].Merge(ds2.Tables[0]);
					ds.Tables[0].Columns.Add("All Location", typeof(string));
					foreach (DataRow row in ds.Tables[0].Rows)
					{
						row["All Location"] = row["Location"].ToString();
					}

					foreach (DataRow row in ds.Tables[0].Rows)
					{
						if (row["All Location"].ToString() == "")
						{
							row["All Location"] = row["Location"].ToString();
						}
					}
					cmbPOS.DataSource = ds.Tables[0];
					cmbPOS.DisplayMember = "All Location";
					cmbPOS.SelectedIndex = 0;
				}

				CLASS.IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
				path = ini.IniReadValue("SP", "PATHGSTR2");

			}
			catch (SqlException ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());

			}
			finally
			{
				con.Close();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(cmbRPTTYPE.Text.Trim()) || cmbRPTTYPE.Text.Trim().Equals("--SELECT--"))
			{
				MessageBox.Show("PLEASE CHOOSE GST REPORT TYPE");
				return;
			}
			poscode = cmbPOS.Text.Trim();
			type = cmbRPTTYPE.Text.Trim();
			frmdt = dateFROM.Text;
			todt = dateTO.Text;

			GSTPURCHASE s2 = new GSTPURCHASE();
			delPASSDATA del = new delPASSDATA(s2.DATA);
			del.Invoke(frmdt, todt, type, session, firm, poscode, def);
			s2.Show();
		}

		private void btnCLOSE_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				this.Close();
			}
		}

		private void toolStripClose_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				this.Close();
			}
		}
		private void GSTINPUTREPORT_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.SuppressKeyPress = true;
				SelectNextControl(ActiveControl, true, true, true, true);
			}
			if (e.KeyCode == Keys.Escape)     //cancel button----------------------
			{
				if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					this.Close();
				}
				return;
			}
		}


		private void MCSVICSV()
		{
			string Simon = DateTime.Now.ToString("yyyyMMddHHmmss");
			string path1 = path + @"\" + "Log\\";
			try
			{

				string csvInputFolder = path ?? "";
				string csvExtension = ".csv";
				string strDelimiter = ",";
				string outputFile = "GSTR2";
				string createsql = "";
				string strsql = "";
				string arrDriv = (path ?? "");

				foreach (string inputFile in Directory.GetFiles(arrDriv, "*" + csvExtension))
				{

					//-Create CSV Schema
					StreamReader sr = new StreamReader(inputFile);
					string strTableName = (inputFile).Replace(arrDriv, "").Replace(csvExtension, "").Replace("\\", "");
					createsql = " Create Table [" + strTableName + "] (" + "[" + sr.ReadLine().Replace(strDelimiter, "] Text,[") + "] Text)";
					sr.Close();

					//Excel Connection--------
					string strExcelConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + csvInputFolder + "\\" + outputFile + "_" + Simon + ";Extended Properties=\"Excel 12.0 Xml;HDR=YES;\"";

					//Excel Command-----------
					System.Data.OleDb.OleDbConnection objXConn = new System.Data.OleDb.OleDbConnection();
					System.Data.OleDb.OleDbCommand objXCmd = new System.Data.OleDb.OleDbCommand();
					objXConn.ConnectionString = strExcelConn;
					objXConn.Open();
					objXCmd.Connection = objXConn;

					//Create Excel Schema Table
					objXCmd.CommandText = createsql;			//Excel Create command
					objXCmd.ExecuteNonQuery();


					//-insert rows-----
					int rowcont = 0;
					line = "";
					System.IO.StreamReader file = new System.IO.StreamReader(inputFile);
					while ((line = file.ReadLine()) != null)
					{
						if (rowcont == 0)
						{
							strsql = "[" + line.Replace(strDelimiter, "],[") + "]";
						}
						else
						{
							Regex rx = new Regex("\\\"(.*?)\\\"");
							string str2 = rx.Replace(line, m => { return m.Value.Replace("'", " "); });
							string eq = rx.Replace(str2, m => { return m.Value.Replace(',', ' '); });
							string[] values = eq.Replace("\"", "").Split(new string[] { strDelimiter }, StringSplitOptions.None);
							string insertsql = "Insert into [" + strTableName + "] (" + strsql + ") VALUES(" + string.Join(",", values.Select(v => "?")) + ")";
							objXCmd.CommandText = insertsql;
							objXCmd.Parameters.Clear();
							foreach (string value in values)
							{
								objXCmd.Parameters.AddWithValue("?", value);
							}
							objXCmd.ExecuteNonQuery();
						}
						rowcont++;
					}

					//Connection and command 1---------
					objXConn.Close();
					file.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(line);
				MessageBox.Show(ex.Message.ToString());
				using (StreamWriter sw = System.IO.File.CreateText(path1 + @"\" + "ErrorLog_" + Simon + ".log"))
				{
					sw.WriteLine(ex.Message.ToString());
				}
			}
		}
		private void btnGNEXCEL_Click(object sender, EventArgs e)
		{
			try
			{
				string GSTIN = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
				da = new SqlDataAdapter(GSTIN, con);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					TIN = ds.Tables[0].Rows[0]["TIN_No"].ToString();
				}

				poscode = cmbPOS.Text.Trim();
				type = cmbRPTTYPE.Text.Trim();
				frmdt = dateFROM.Text;
				todt = dateTO.Text;
				if (type == "ALL")
				{
					//B2B REPOST
					header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
					string q = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and APOS_Supplier_Master.RegType='REGULAR' and APOS_Supplier_Master.LST_No<>''";
					da = new SqlDataAdapter(q, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt);
					da.SelectCommand.Parameters.AddWithValue("@TODT", todt);
					da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt = new ReportDocument();
					cryRpt.Load(@"C:\ZENTETRA\GSTR2B2BCSV.rpt");
					cryRpt.SetDataSource(dt);
					cryRpt.SetParameterValue("FIRM", firm);
					cryRpt.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions = new CharacterSeparatedValuesFormatOptions();
					co = cryRpt.ExportOptions;
					co.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co.ExportFormatOptions = csvoptions;
					co.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo.DiskFileName = getpath + "B2B.csv";
					co.ExportDestinationOptions = dfdo;
					cryRpt.Export(co);
					//--------B2B ROW ADD
					FileInfo file = new FileInfo(getpath + "B2B.csv");
					List<List<string>> result = File.ReadAllLines(file.FullName).Select(x => x.Split(',').ToList()).ToList();
					result.Insert(0, new List<string> { "GSTIN/UIN of Recipient", "Invoice No", "Invoice Date", "Invoice Value", "Invoice Type", "Serial No", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess", "Place of Supply", "Eligibility", "IGST ITC AMOUNT", "CGST ITC AMOUNT", "SGST ITC AMOUNT", "CESS ITC AMOUNT", "Reverse Charge" });
					File.WriteAllLines(file.FullName, result.Select(x => string.Join(",", x)));

					//--------------B2BUR REPORT
					header = "SUMMARY FOR B2BUR FROM " + frmdt + " TO " + todt;
					string r = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and isNULL(APOS_Supplier_Master.LST_No,'')=''";
					da = new SqlDataAdapter(r, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt);
					da.SelectCommand.Parameters.AddWithValue("@TODT", todt);
					da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt1 = new ReportDocument();
					cryRpt1.Load(@"C:\ZENTETRA\GSTR2B2BURCSV.rpt");
					cryRpt1.SetDataSource(dt);
					cryRpt1.SetParameterValue("FIRM", firm);
					cryRpt1.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo1 = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co1 = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions1 = new CharacterSeparatedValuesFormatOptions();
					co1 = cryRpt1.ExportOptions;
					co1.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co1.ExportFormatOptions = csvoptions1;
					co1.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo1.DiskFileName = getpath + "B2BUR.csv";
					co1.ExportDestinationOptions = dfdo1;
					cryRpt1.Export(co1);
					//--------ROW ADD
					FileInfo file1 = new FileInfo(getpath + "B2BUR.csv");
					List<List<string>> result1 = File.ReadAllLines(file1.FullName).Select(x => x.Split(',').ToList()).ToList();
					result1.Insert(0, new List<string> { "Supply Type", "Invoice No", "Invoice Date", "Invoice Value", "Invoice Type", "Serial No", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess", "Place of Supply", "Eligibility", "IGST ITC AMOUNT", "CGST ITC AMOUNT", "SGST ITC AMOUNT", "CESS ITC AMOUNT", "Reverse Charge" });
					File.WriteAllLines(file1.FullName, result1.Select(x => string.Join(",", x)));

					//CDNR REPORT 
					header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
					string s = "select APOS_Return.S_No,APOS_Return.POS_Code,APOS_Return.Reference_No,APOS_Return.Date,APOS_Return.Supplier_Code,APOS_Return.Supplier_Name,APOS_Return.Remark,APOS_Return.Item_Code,APOS_Return.Item_Description,APOS_Return.Unit,APOS_Return.Rate,APOS_Return.Quantity,APOS_Return.Amount,APOS_Return.Tax,APOS_Return.Cal_Vat,APOS_Return.Cal_Amt,APOS_Return.Pur_Cost,APOS_Return.Tax_Amt,APOS_Return.DiscPer,APOS_Return.DiscAmt,APOS_Return.NonTax_Amt,APOS_Return.Firm,APOS_Return.Session,APOS_Return.VT,APOS_Return.VT_Value,APOS_Return.ST,APOS_Return.ST_Value,APOS_Return.MRP,APOS_Return.CessPer,APOS_Return.CessAmt,APOS_Supplier_Master.Supplier_Name as Expr1,APOS_Supplier_Master.Designation,APOS_Supplier_Master.Address,APOS_Supplier_Master.CityName,APOS_Supplier_Master.StateName,APOS_Supplier_Master.CountryName,APOS_Supplier_Master.PinCode,APOS_Supplier_Master.PhoneNo,APOS_Supplier_Master.MobileNo,APOS_Supplier_Master.Fax,APOS_Supplier_Master.EmailId,APOS_Supplier_Master.LST_No,APOS_Supplier_Master.LST_Date,APOS_Supplier_Master.StateCode,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.StateType,APOS_RTotal.PurInvoice,APOS_RTotal.PurInvDate,APOS_RTotal.PurInvAmt,APOS_RTotal.DNNo,APOS_RTotal.Eligible,APOS_RTotal.Amount as Expr2,APOS_RTotal.RID,APOS_RTotal.TaxableAmt,APOS_RTotal.VAT from APOS_Return INNER JOIN APOS_Supplier_Master on APOS_Return.Supplier_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_RTotal on APOS_Return.Reference_No=APOS_RTotal.Reference_No and APOS_Return.POS_Code=APOS_RTotal.Location and APOS_Return.Session=APOS_RTotal.Session and APOS_Return.Firm=APOS_RTotal.Firm where APOS_Return.POS_Code=@Location and APOS_Return.Date between @FRMDT and @TODT and APOS_Return.Session=@Session and APOS_Return.Firm=@Firm and APOS_Supplier_Master.LST_No<>''";
					da = new SqlDataAdapter(s, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
					da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
					da.SelectCommand.Parameters.AddWithValue("@Session", session);
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt2 = new ReportDocument();
					cryRpt2.Load(@"C:\ZENTETRA\GSTR2CDNRCSV.rpt");
					cryRpt2.SetDataSource(dt);
					cryRpt2.SetParameterValue("FIRM", firm);
					cryRpt2.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo2 = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co2 = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions2 = new CharacterSeparatedValuesFormatOptions();
					co2 = cryRpt2.ExportOptions;
					co2.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co2.ExportFormatOptions = csvoptions2;
					co2.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo2.DiskFileName = getpath + "CDNR.csv";
					co2.ExportDestinationOptions = dfdo2;
					cryRpt2.Export(co2);
					//--------ROW ADD
					FileInfo file2 = new FileInfo(getpath + "CDNR.csv");
					List<List<string>> result2 = File.ReadAllLines(file2.FullName).Select(x => x.Split(',').ToList()).ToList();
					result2.Insert(0, new List<string> { "GSTIN/UIN Recipient", "Invoice No", "Note Type", "Note Number", "Note Date", "Note Value", "Reason", "PRE GST", "Serial No", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess", "Place of Supply", "Eligibility", "IGST ITC AMOUNT", "CGST ITC AMOUNT", "SGST ITC AMOUNT", "CESS ITC AMOUNT" });
					File.WriteAllLines(file2.FullName, result2.Select(x => string.Join(",", x)));

					//HSN REPORT
					header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
					string u = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.NonTax_Amt, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No,APOS_PurchaseMaster.HSN FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
					da = new SqlDataAdapter(u, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt);
					da.SelectCommand.Parameters.AddWithValue("@TODT", todt);
					da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt3 = new ReportDocument();
					cryRpt3.Load(@"C:\ZENTETRA\GSTR2HSNCSV.rpt");
					cryRpt3.SetDataSource(dt);
					cryRpt3.SetParameterValue("FIRM", firm);
					cryRpt3.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo3 = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co3 = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions3 = new CharacterSeparatedValuesFormatOptions();
					co3 = cryRpt3.ExportOptions;
					co3.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co3.ExportFormatOptions = csvoptions3;
					co3.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo3.DiskFileName = getpath + "HSN.csv";
					co3.ExportDestinationOptions = dfdo3;
					cryRpt3.Export(co3);
					//--------ROW ADD
					FileInfo file3 = new FileInfo(getpath + "HSN.csv");
					List<List<string>> result3 = File.ReadAllLines(file3.FullName).Select(x => x.Split(',').ToList()).ToList();
					result3.Insert(0, new List<string> { "Serial No", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Taxable Value", "IGST", "CGST", "SGST/UT", "CESS" });
					File.WriteAllLines(file3.FullName, result3.Select(x => string.Join(",", x)));

					Directory.CreateDirectory(path + @"Log\");
					MCSVICSV();


					MessageBox.Show("GSTR2 EXPORTED SUCCESSFULLY");
				}
				if (type == "B2B")
				{
					//B2B REPOST
					header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
					string p = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and APOS_Supplier_Master.RegType='REGULAR' and APOS_Supplier_Master.LST_No<>''";
					da = new SqlDataAdapter(p, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt);
					da.SelectCommand.Parameters.AddWithValue("@TODT", todt);
					da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt = new ReportDocument();
					cryRpt.Load(@"C:\ZENTETRA\GSTR2B2BCSV.rpt");
					cryRpt.SetDataSource(dt);
					cryRpt.SetParameterValue("FIRM", firm);
					cryRpt.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions = new CharacterSeparatedValuesFormatOptions();
					co = cryRpt.ExportOptions;
					co.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co.ExportFormatOptions = csvoptions;
					co.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo.DiskFileName = getpath + "B2B.csv";
					co.ExportDestinationOptions = dfdo;
					cryRpt.Export(co);

					//--------B2B ROW ADD
					FileInfo file = new FileInfo(getpath + "B2B.csv");
					List<List<string>> result = File.ReadAllLines(file.FullName).Select(x => x.Split(',').ToList()).ToList();
					result.Insert(0, new List<string> { "GSTIN/UIN of Recipient", "Invoice No", "Invoice Date", "Invoice Value", "Invoice Type", "Serial No", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess", "Place of Supply", "Eligibility", "IGST ITC AMOUNT", "CGST ITC AMOUNT", "SGST ITC AMOUNT", "CESS ITC AMOUNT", "Reverse Charge" });
					File.WriteAllLines(file.FullName, result.Select(x => string.Join(",", x)));
					MessageBox.Show("B2B REPORT FOR GSTR2 EXPORT SUCCESSFULLY");
				}
				if (type == "B2BUR")
				{
					//B2BUR REPORT
					header = "SUMMARY FOR B2BUR FROM " + frmdt + " TO " + todt;
					string r = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and isNULL(APOS_Supplier_Master.LST_No,'')=''";
					da = new SqlDataAdapter(r, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt);
					da.SelectCommand.Parameters.AddWithValue("@TODT", todt);
					da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt1 = new ReportDocument();
					cryRpt1.Load(@"C:\ZENTETRA\GSTR2B2BURCSV.rpt");
					cryRpt1.SetDataSource(dt);
					cryRpt1.SetParameterValue("FIRM", firm);
					cryRpt1.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo1 = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co1 = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions1 = new CharacterSeparatedValuesFormatOptions();
					co1 = cryRpt1.ExportOptions;
					co1.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co1.ExportFormatOptions = csvoptions1;
					co1.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo1.DiskFileName = getpath + "B2BUR.csv";
					co1.ExportDestinationOptions = dfdo1;
					cryRpt1.Export(co1);
					//--------ROW ADD
					FileInfo file1 = new FileInfo(getpath + "B2BUR.csv");
					List<List<string>> result1 = File.ReadAllLines(file1.FullName).Select(x => x.Split(',').ToList()).ToList();
					result1.Insert(0, new List<string> { "Supply Type", "Invoice No", "Invoice Date", "Invoice Value", "Invoice Type", "Serial No", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess", "Place of Supply", "Eligibility", "IGST ITC AMOUNT", "CGST ITC AMOUNT", "SGST ITC AMOUNT", "CESS ITC AMOUNT", "Reverse Charge" });
					File.WriteAllLines(file1.FullName, result1.Select(x => string.Join(",", x)));
					MessageBox.Show("B2BUR REPORT FOR GSTR2 EXPORT SUCCESSFULLY");
				}
				if (type == "CDNR")
				{
					//CDNR REPORT 
					header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
					string s = "select APOS_Return.S_No,APOS_Return.POS_Code,APOS_Return.Reference_No,APOS_Return.Date,APOS_Return.Supplier_Code,APOS_Return.Supplier_Name,APOS_Return.Remark,APOS_Return.Item_Code,APOS_Return.Item_Description,APOS_Return.Unit,APOS_Return.Rate,APOS_Return.Quantity,APOS_Return.Amount,APOS_Return.Tax,APOS_Return.Cal_Vat,APOS_Return.Cal_Amt,APOS_Return.Pur_Cost,APOS_Return.Tax_Amt,APOS_Return.DiscPer,APOS_Return.DiscAmt,APOS_Return.NonTax_Amt,APOS_Return.Firm,APOS_Return.Session,APOS_Return.VT,APOS_Return.VT_Value,APOS_Return.ST,APOS_Return.ST_Value,APOS_Return.MRP,APOS_Return.CessPer,APOS_Return.CessAmt,APOS_Supplier_Master.Supplier_Name as Expr1,APOS_Supplier_Master.Designation,APOS_Supplier_Master.Address,APOS_Supplier_Master.CityName,APOS_Supplier_Master.StateName,APOS_Supplier_Master.CountryName,APOS_Supplier_Master.PinCode,APOS_Supplier_Master.PhoneNo,APOS_Supplier_Master.MobileNo,APOS_Supplier_Master.Fax,APOS_Supplier_Master.EmailId,APOS_Supplier_Master.LST_No,APOS_Supplier_Master.LST_Date,APOS_Supplier_Master.StateCode,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.StateType,APOS_RTotal.PurInvoice,APOS_RTotal.PurInvDate,APOS_RTotal.PurInvAmt,APOS_RTotal.DNNo,APOS_RTotal.Eligible,APOS_RTotal.Amount as Expr2,APOS_RTotal.RID,APOS_RTotal.TaxableAmt,APOS_RTotal.VAT from APOS_Return INNER JOIN APOS_Supplier_Master on APOS_Return.Supplier_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_RTotal on APOS_Return.Reference_No=APOS_RTotal.Reference_No and APOS_Return.POS_Code=APOS_RTotal.Location and APOS_Return.Session=APOS_RTotal.Session and APOS_Return.Firm=APOS_RTotal.Firm where APOS_Return.POS_Code=@Location and APOS_Return.Date between @FRMDT and @TODT and APOS_Return.Session=@Session and APOS_Return.Firm=@Firm and APOS_Supplier_Master.LST_No<>''";
					da = new SqlDataAdapter(s, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
					da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
					da.SelectCommand.Parameters.AddWithValue("@Session", session);
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt2 = new ReportDocument();
					cryRpt2.Load(@"C:\ZENTETRA\GSTR2CDNRCSV.rpt");
					cryRpt2.SetDataSource(dt);
					cryRpt2.SetParameterValue("FIRM", firm);
					cryRpt2.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo2 = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co2 = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions2 = new CharacterSeparatedValuesFormatOptions();
					co2 = cryRpt2.ExportOptions;
					co2.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co2.ExportFormatOptions = csvoptions2;
					co2.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo2.DiskFileName = getpath + "CDNR.csv";
					co2.ExportDestinationOptions = dfdo2;
					cryRpt2.Export(co2);
					//--------ROW ADD
					FileInfo file2 = new FileInfo(getpath + "CDNR.csv");
					List<List<string>> result2 = File.ReadAllLines(file2.FullName).Select(x => x.Split(',').ToList()).ToList();
					result2.Insert(0, new List<string> { "GSTIN/UIN Recipient", "Invoice No", "Note Type", "Note Number", "Note Date", "Note Value", "Reason", "PRE GST", "Serial No", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess", "Place of Supply", "Eligibility", "IGST ITC AMOUNT", "CGST ITC AMOUNT", "SGST ITC AMOUNT", "CESS ITC AMOUNT" });
					File.WriteAllLines(file2.FullName, result2.Select(x => string.Join(",", x)));
					MessageBox.Show("CDNR REPORT FOR GSTR2 EXPORT SUCCESSFULLY");
				}
				if (type == "HSN")
				{
					//HSN REPORT
					header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
					string up = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.NonTax_Amt, APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No,APOS_PurchaseMaster.HSN FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
					da = new SqlDataAdapter(up, con);
					da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
					da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt);
					da.SelectCommand.Parameters.AddWithValue("@TODT", todt);
					da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					ReportDocument cryRpt3 = new ReportDocument();
					cryRpt3.Load(@"C:\ZENTETRA\GSTR2HSNCSV.rpt");
					cryRpt3.SetDataSource(dt);
					cryRpt3.SetParameterValue("FIRM", firm);
					cryRpt3.SetParameterValue("HEADER", header);
					//-----------FILE PATH
					Directory.CreateDirectory(path);
					getpath = path;
					DiskFileDestinationOptions dfdo3 = ExportOptions.CreateDiskFileDestinationOptions();
					ExportOptions co3 = new ExportOptions();
					CharacterSeparatedValuesFormatOptions csvoptions3 = new CharacterSeparatedValuesFormatOptions();
					co3 = cryRpt3.ExportOptions;
					co3.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
					co3.ExportFormatOptions = csvoptions3;
					co3.ExportDestinationType = ExportDestinationType.DiskFile;
					dfdo3.DiskFileName = getpath + "HSN.csv";
					co3.ExportDestinationOptions = dfdo3;
					cryRpt3.Export(co3);
					//--------ROW ADD
					FileInfo file3 = new FileInfo(getpath + "HSN.csv");
					List<List<string>> result3 = File.ReadAllLines(file3.FullName).Select(x => x.Split(',').ToList()).ToList();
					result3.Insert(0, new List<string> { "Serial No", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Taxable Value", "IGST", "CGST", "SGST/UT", "CESS" });
					File.WriteAllLines(file3.FullName, result3.Select(x => string.Join(",", x)));
					MessageBox.Show("HSN REPORT FOR GSTR2 EXPORT SUCCESSFULLY");
				}

			}
			catch (SqlException ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());

			}
			finally
			{
				con.Close();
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
			this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
			this.cmbPOS = new System.Windows.Forms.ComboBox();
			this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
			this.btnCLOSE = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.toolStripNew = new System.Windows.Forms.ToolStripButton();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStripClose = new System.Windows.Forms.ToolStripButton();
			this.label5 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.dateTO = new System.Windows.Forms.DateTimePicker();
			this.dateFROM = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbRPTTYPE = new System.Windows.Forms.ComboBox();
			this.btnGNEXCEL = new System.Windows.Forms.Button();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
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
			// cmbPOS
			// 
			this.cmbPOS.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPOS.FormattingEnabled = true;
			this.cmbPOS.Location = new System.Drawing.Point(167, 48);
			this.cmbPOS.Name = "cmbPOS";
			this.cmbPOS.Size = new System.Drawing.Size(176, 26);
			this.cmbPOS.TabIndex = 1;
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
			// btnCLOSE
			// 
			this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
			this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCLOSE.Location = new System.Drawing.Point(335, 168);
			this.btnCLOSE.Name = "btnCLOSE";
			this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
			this.btnCLOSE.TabIndex = 7;
			this.btnCLOSE.Text = "CLOSE";
			this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnCLOSE.UseVisualStyleBackColor = false;
			this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Image = global::POS.Properties.Resources.ok;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnOK.Location = new System.Drawing.Point(167, 168);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 45);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(30, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 17);
			this.label1.TabIndex = 21;
			this.label1.Text = "REPORT TYPE";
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
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(58, 52);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(79, 17);
			this.label5.TabIndex = 31;
			this.label5.Text = "LOCATION";
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.LightSalmon;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripClose,
			this.toolStripNew,
			this.toolStripAlert,
			this.toolStripPrint});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(450, 25);
			this.toolStrip1.TabIndex = 29;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// dateTO
			// 
			this.dateTO.CustomFormat = "dd MMMM yyyy";
			this.dateTO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTO.Location = new System.Drawing.Point(167, 133);
			this.dateTO.Name = "dateTO";
			this.dateTO.Size = new System.Drawing.Size(176, 26);
			this.dateTO.TabIndex = 4;
			// 
			// dateFROM
			// 
			this.dateFROM.CustomFormat = "dd MMMM yyyy";
			this.dateFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateFROM.Location = new System.Drawing.Point(167, 105);
			this.dateFROM.Name = "dateFROM";
			this.dateFROM.Size = new System.Drawing.Size(176, 26);
			this.dateFROM.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(66, 137);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 17);
			this.label3.TabIndex = 24;
			this.label3.Text = "TO DATE";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(45, 109);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 17);
			this.label2.TabIndex = 23;
			this.label2.Text = "FROM DATE";
			// 
			// cmbRPTTYPE
			// 
			this.cmbRPTTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbRPTTYPE.FormattingEnabled = true;
			this.cmbRPTTYPE.Items.AddRange(new object[] {
			"ALL",
			"B2B",
			"B2BUR",
			"CDNR",
			"HSN"});
			this.cmbRPTTYPE.Location = new System.Drawing.Point(167, 76);
			this.cmbRPTTYPE.Name = "cmbRPTTYPE";
			this.cmbRPTTYPE.Size = new System.Drawing.Size(176, 27);
			this.cmbRPTTYPE.TabIndex = 2;
			this.cmbRPTTYPE.Text = "--SELECT--";
			// 
			// btnGNEXCEL
			// 
			this.btnGNEXCEL.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.btnGNEXCEL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGNEXCEL.Image = global::POS.Properties.Resources.ok;
			this.btnGNEXCEL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnGNEXCEL.Location = new System.Drawing.Point(251, 168);
			this.btnGNEXCEL.Name = "btnGNEXCEL";
			this.btnGNEXCEL.Size = new System.Drawing.Size(85, 45);
			this.btnGNEXCEL.TabIndex = 6;
			this.btnGNEXCEL.Text = "GENERATE EXCEL";
			this.btnGNEXCEL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnGNEXCEL.UseVisualStyleBackColor = false;
			this.btnGNEXCEL.Click += new System.EventHandler(this.btnGNEXCEL_Click);
			// 
			// GSTINPUTREPORT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(450, 241);
			this.Controls.Add(this.btnGNEXCEL);
			this.Controls.Add(this.cmbPOS);
			this.Controls.Add(this.btnCLOSE);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.dateTO);
			this.Controls.Add(this.dateFROM);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbRPTTYPE);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Name = "GSTINPUTREPORT";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GST INPUT REPORT";
			this.Load += new System.EventHandler(this.GSTINPUTREPORT_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GSTINPUTREPORT_KeyDown);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStripButton toolStripAlert;
		private System.Windows.Forms.ComboBox cmbPOS;
		private System.Windows.Forms.ToolStripButton toolStripPrint;
		private System.Windows.Forms.Button btnCLOSE;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ToolStripButton toolStripNew;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStripButton toolStripClose;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.DateTimePicker dateTO;
		private System.Windows.Forms.DateTimePicker dateFROM;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbRPTTYPE;
		private System.Windows.Forms.Button btnGNEXCEL;
	}
}
