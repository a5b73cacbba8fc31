/*
 * Shows a quantity-on-hand report in a Crystal Reports viewer that fills the form. A caller
 * creates the form, passes the filter values through FIDATA, then shows it. The Load handler reads
 * those fields and looks up the location's POS code, whether the 'Quantity On Hand' attribute is
 * active, the report header and the footer text. It then runs one of four item queries, picked by
 * whether a location and a complete code range were given, and binds the rows and four parameters
 * to one of two report files chosen by the report type. Every query shares one SqlConnection, and
 * failures are shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
	/// <summary>
	/// Filter values live in public fields so they carry over from FIDATA to the Load event, where
	/// they are read once.
	/// </summary>
	public class QOHCodeForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced in the constructor by a connection built from DataLAccess's connection string,
		/// so the instance made here never runs a query.
		/// </summary>
		private SqlConnection con=new SqlConnection();
		private SqlDataAdapter da;
		private DataTable dt;
		private DataSet ds;
		/// <summary>
		/// Used only in the constructor, to obtain a connection string through CreateConnection and
		/// SqlCon.
		/// </summary>
		DataLAccess dlac=new DataLAccess();
		public QOHCodeForm()
		{
			// Called before SqlCon is read on the next line, whose connection string is copied.
			dlac.CreateConnection();
			// A separate SqlConnection with the same string lets this form open and close its own
			// connection without touching dlac's.
			con=new SqlConnection(dlac.SqlCon.ConnectionString);
			// Controls are created here, but no data is loaded until the Load event.
			InitializeComponent();
		}

		/// <summary>
		/// Both ends of the item code range; if either is null or empty the range filter is dropped
		/// and every code is listed.
		/// </summary>
		public string fromcode;
		public string tocode;
		/// <summary>
		/// Location filter; null or empty means every location of the firm.
		/// </summary>
		public string pcode;
		/// <summary>
		/// POS code found for pcode and firm; stays null when no assignment row matches, and the
		/// later lookups then pass an empty string instead.
		/// </summary>
		public string getpos;
		public string session;
		public string firm;
		/// <summary>
		/// Holds the attribute's Active text; only the exact string "True" enables the report
		/// header.
		/// </summary>
		public string active;
		public string rphead;
		public string date;
		public string header;
		/// <summary>
		/// Footer text passed to the report as the SNO parameter.
		/// </summary>
		public string sno;
		/// <summary>
		/// "Item Code" or "Location" picks the report layout; any other value leaves the viewer
		/// with no report and no message.
		/// </summary>
		public string rpttype;

		/// <summary>
		/// Call this before the form is shown, because the Load handler reads these fields once and
		/// later changes are ignored. Example: a call with an empty location, "I5", "I20", firm F1
		/// and "Item Code" lists codes I5 to I20 across every location of firm F1.
		/// </summary>
		public void FIDATA(string poscode,string frmcode,string tcode,string ssn,string fm,string dt,string rtype)
		{
			pcode=poscode;
			fromcode=frmcode;
			tocode=tcode;
			session=ssn;
			firm=fm;
			// The date text goes verbatim into the report title, so its format is whatever the
			// caller supplies.
			date=dt;
			rpttype=rtype;
			
		}

		/// <summary>
		/// Runs once when the form is first shown. The lookups run in sequence, each replacing da
		/// and ds, and their order matters: getpos must be set before the attribute and header
		/// queries use it, and rphead and sno before the report is bound.
		/// </summary>
		private void QOHCodeForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Only the first returned row is used, so with several assignments for one
				// location and firm the first one wins.
				string getcode="select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
				da=new SqlDataAdapter(getcode,con);
				// pcode may be null when no location was chosen, so an empty string is passed in
				// its place.
				da.SelectCommand.Parameters.AddWithValue("@Location",pcode ?? "");
				da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
				ds=new DataSet();
				// Fill opens con if it is closed and closes it again afterwards, which is why no
				// query here calls Open.
				da.Fill(ds);
				if(ds.Tables[0].Rows.Count >0)
				{
					getpos=ds.Tables[0].Rows[0]["POS_Code"].ToString();
				}

				// Decides whether the report carries the POS's header text; a missing attribute
				// row counts as inactive.
				string setatt="select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Quantity On Hand'";
				da=new SqlDataAdapter(setatt,con);
				da.SelectCommand.Parameters.AddWithValue("@POS_Code",getpos ?? "");
				ds=new DataSet();
				da.Fill(ds);
				if(ds.Tables[0].Rows.Count >0)
				{
					active=ds.Tables[0].Rows[0]["Active"].ToString();
				}
				else
				{
					active="False";
				}
				
				// Compared as text, so any value other than exactly "True" gives an empty header.
				if(active=="True")
				{
					// Only the first header row is used; with no row the header is empty.
					string getrphead="select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
					da=new SqlDataAdapter(getrphead,con);
					da.SelectCommand.Parameters.AddWithValue("@POS_Code",getpos ?? "");
					ds=new DataSet();
					da.Fill(ds);
					if(ds.Tables[0].Rows.Count >0)
					{
						rphead=ds.Tables[0].Rows[0]["Report_Header"].ToString();
					}
					else
					{
						rphead="";
					}
				}
				else
				{
					rphead="";
				}
				// The phone number of the first Admin row becomes the suffix of the footer text;
				// without an Admin row a fixed suffix is used instead.
				string getserialno="select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
				da=new SqlDataAdapter(getserialno,con);
				ds=new DataSet();
				da.Fill(ds);
				if(ds.Tables[0].Rows.Count >0)
				{
					sno="Developed by Example Software-"+ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
				}
				else
				{
					sno="Developed by Example Software-5550100000";
				}

				// Built before the branch so all four query paths pass the same title.
				header="Quantity ON HAND AS ON "+date;
				// Four paths follow: the report type picks the layout file, an empty pcode drops
				// the location filter, and a missing end of the range drops the code filter. Both
				// report types run the same queries.
				if(rpttype=="Item Code")
				{
					// Inside this branch the location is not filtered, so rows from every location
					// of the firm are listed.
					if(string.IsNullOrEmpty(pcode))
				{
					

					// A range needs both ends; with only one filled in, the firm's whole stock is
					// listed rather than a half-open range.
					if(string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
				    {
						// Every item row of the firm, with no location or code filter.
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code , APOS_PurchaseMaster.FQOH , APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Firm=@Firm";
						da=new SqlDataAdapter(selqtext,con);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						// Each path builds a new ReportDocument, loads the layout from a fixed
						// local path, binds the table, and sets the FIRM, RPHEAD, Header and SNO
						// parameters by name.
						ReportDocument cryRpt=new ReportDocument();
						cryRpt.Load(@"C:\ZENTETRA\QOHCodeReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						// Assigning ReportSource is what displays the report; if anything earlier
						// throws, this line is skipped and the viewer stays empty.
						crystalReportViewer1.ReportSource=cryRpt;
				     }
					else
				    {
						// The range compares the letters before the first digit, then the number
						// that follows, and is inclusive at both ends. From "I5" to "I20" takes
						// codes I5 through I20, and from "5" to "20" codes 5 through 20.
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_PurchaseMaster.Firm=@Firm";
						// In the query above, appending '0' makes PATINDEX return one past the end
						// for a code with no digit, so LEFT keeps the whole code as prefix.
						// Appending 'x' to the digit tail stops the non-digit search at the end of
						// a code ending in digits. Trace for AB12C: prefix AB, tail 12C, number
						// 12, so letters after the first digit run are ignored. A code with no
						// digits yields an empty number, which CONVERT turns into 0. Prefixes
						// compare as text under the database collation: from I5 to J3 takes I7,
						// I500 and J1 but not J4.
						da=new SqlDataAdapter(selqtext,con);
						// fromcode and tocode go through the same parsing as each item code, so a
						// bound like "I05" compares as number 5.
						da.SelectCommand.Parameters.AddWithValue("@FROMCODE",fromcode);
						da.SelectCommand.Parameters.AddWithValue("@TOCODE",tocode);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						ReportDocument cryRpt=new ReportDocument();
						cryRpt.Load(@"C:\ZENTETRA\QOHCodeReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=cryRpt;
				    }

				}
				else
				{
					// Same split as above, but every query is restricted to pcode's location.
					if(string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
					{
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
						da=new SqlDataAdapter(selqtext,con);
						da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						ReportDocument cryRpt=new ReportDocument();
						cryRpt.Load(@"C:\ZENTETRA\QOHCodeReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=cryRpt;
					}
					else
					{
						// Same range test as in the all-locations query, with the Location
						// condition added.
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_PurchaseMaster.Firm=@Firm";
						da=new SqlDataAdapter(selqtext,con);
						da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
						da.SelectCommand.Parameters.AddWithValue("@FROMCODE",fromcode);
						da.SelectCommand.Parameters.AddWithValue("@TOCODE",tocode);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						ReportDocument cryRpt=new ReportDocument();
						cryRpt.Load(@"C:\ZENTETRA\QOHCodeReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=cryRpt;
					}
				}
				}
				else if(rpttype=="Location")
				{
					// Same four queries as the Item Code branch; only the loaded layout file
					// differs.
					if(string.IsNullOrEmpty(pcode))
				     {
					

					if(string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
				    {
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code , APOS_PurchaseMaster.FQOH , APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Firm=@Firm";
						da=new SqlDataAdapter(selqtext,con);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						ReportDocument cryRpt=new ReportDocument();
						// Location layout; the rows bound to it are the same as for the code
						// layout with the same filters.
						cryRpt.Load(@"C:\ZENTETRA\QOHLocationReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=cryRpt;
				     }
					else
				    {
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_PurchaseMaster.Firm=@Firm";
						da=new SqlDataAdapter(selqtext,con);
						da.SelectCommand.Parameters.AddWithValue("@FROMCODE",fromcode);
						da.SelectCommand.Parameters.AddWithValue("@TOCODE",tocode);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						ReportDocument cryRpt=new ReportDocument();
						cryRpt.Load(@"C:\ZENTETRA\QOHLocationReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=cryRpt;
				    }

				     }
				else
				{
					if(string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
					{
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
						da=new SqlDataAdapter(selqtext,con);
						da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						ReportDocument cryRpt=new ReportDocument();
						cryRpt.Load(@"C:\ZENTETRA\QOHLocationReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=cryRpt;
					}
					else
					{
						string selqtext="SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.BoxLocation FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_PurchaseMaster.Item_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Item_Code+'0'),LEN(APOS_PurchaseMaster.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_PurchaseMaster.Firm=@Firm";
						da=new SqlDataAdapter(selqtext,con);
						da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
						da.SelectCommand.Parameters.AddWithValue("@FROMCODE",fromcode);
						da.SelectCommand.Parameters.AddWithValue("@TOCODE",tocode);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
						ReportDocument cryRpt=new ReportDocument();
						cryRpt.Load(@"C:\ZENTETRA\QOHLocationReport.rpt");
						cryRpt.SetDataSource(dt);
						cryRpt.SetParameterValue("FIRM",firm);
						cryRpt.SetParameterValue("RPHEAD",rphead);
						cryRpt.SetParameterValue("Header",header);
						cryRpt.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=cryRpt;
					}
				}
				}
			}
			
			catch(System.Data.SqlClient.SqlException mySqlException)
			{
				// SQL errors end up here and are shown as their message text, for example when a
				// code's number part does not fit in an INT during CONVERT. The form stays open
				// with an empty viewer.
				MessageBox.Show(mySqlException.Message);
			}
			catch(Exception ex)
			{
				// Any other failure, such as a report file that cannot be loaded, is shown the
				// same way.
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Runs after either outcome; Fill has already closed any connection it opened, so
				// this matters only if con was left open.
				con.Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup, including the viewer's report, happens only when disposing is true,
			// that is from Dispose() rather than from a finalizer.
			if( disposing )
			{
				// The viewer is handed to ShownReport.Release before the container disposes the
				// components.
				ShownReport.Release(crystalReportViewer1);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call comes last, so the form's own controls are released after the report
			// handling above.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Docked to fill the form; it shows the ReportDocument assigned in the Load handler.
		/// </summary>
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowLogo = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// QOHCodeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(331, 282);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "QOHCodeForm";
			this.Text = "QOH REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.QOHCodeForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
