/*
 * Shows a supplier-wise purchase report in a Crystal Reports viewer. The caller sets the filters
 * through PSW_DATA before the form loads. The Load handler then reads the admin phone number and
 * the firm's optional report header, and builds a title from the date range. It picks one of four
 * queries depending on whether a location and a supplier range were given, fills a DataTable and
 * binds it with four parameters to the report file. Errors are shown in a message box and the
 * connection is closed afterwards.
 */
using System;
using System.Drawing;
using System.Web;
using System.Data;
using System.Windows.Forms;	
using System.Data.SqlClient;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
	/// <summary>
	/// Form with one docked viewer. The report is built once, during Load, from the public fields,
	/// so setting them after the form has loaded changes nothing on screen.
	/// </summary>
	public class PurSWSummForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Location filter; null or empty means every location.
		/// </summary>
		public string location;
		/// <summary>
		/// Lower bound of the inclusive supplier-code range, which applies only when both SFCode
		/// and STCode are non-empty.
		/// </summary>
		public string SFCode;
		public string STCode;
		/// <summary>
		/// Date bounds kept as text. They are parsed with Convert.ToDateTime for the query and
		/// placed unchanged in the report title.
		/// </summary>
		public string FDate;
		public string TDate;
		public string session;
		public string firm;
		/// <summary>
		/// Credit line passed to the report as SNO, built from the admin phone number or a fixed
		/// fallback.
		/// </summary>
		public string sno;
		public string header;
		/// <summary>
		/// Header text for RPHEAD; empty unless the firm's 'Purchase Supplier Wise' attribute is
		/// active and a header row exists.
		/// </summary>
		public string rphead;
		public string active;
		/// <summary>
		/// da and ds are reused for every lookup in Load, each time replaced by a fresh instance.
		/// </summary>
		private SqlDataAdapter da;
		private DataTable dt;
		private DataSet ds;
		SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Matched exactly against PEType, so an empty value matches only rows whose PEType is an
        /// empty string.
        /// </summary>
        public string purchasetype = "";

		private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		
		/// <summary>
		/// Copies the connection string from DataLAccess into a separate SqlConnection for the Load
		/// queries. It is not opened here, since SqlDataAdapter.Fill opens and closes a closed
		/// connection itself.
		/// </summary>
		public PurSWSummForm()
		{
			dlac.CreateConnection();
			con=new SqlConnection(dlac.SqlCon.ConnectionString);			
			
			InitializeComponent();
			
		}	
		
		/// <summary>
		/// Stores the filter values for Load. The purchase type is read from the combo box text
		/// once, trimmed, at call time, so later edits to the combo box are not seen, and a null
		/// purtype throws here.
		/// </summary>
		public void PSW_DATA(string loc,string SuppFCode,string SuppTCode,string FromDate,string ToDate, ComboBox purtype,string ssn,string fm)
		{
			location=loc;
			SFCode=SuppFCode;
			STCode=SuppTCode;
			FDate=FromDate;
			TDate=ToDate;
			purchasetype = purtype.Text.Trim();
			session=ssn;	
		    firm=fm;
		}
		/// <summary>
		/// Lookups run in a fixed order because the header query depends on the active flag. Every
		/// branch below needs sno, rphead and header set before the report parameters are assigned.
		/// </summary>
		private void PurSWSummForm_Load(object sender, System.EventArgs e)
		{
			try
			{

				string str2="select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
				da=new SqlDataAdapter(str2,con);
				ds=new DataSet();
				da.Fill(ds);

				if(ds.Tables[0].Rows.Count>0)
				{
					sno="Developed by TELRONO-"+ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
				}
				else
				{
					sno="Developed by TELRONO-5550000000";
				}
				// The firm name is embedded as a literal, with each single quote doubled so a name
				// such as A'B stays one SQL string. A null firm throws and ends Load in the
				// general catch.
				string str3="select Active from APOS_ARAttributes where Attributes='Purchase Supplier Wise' and Firm='" + firm.Replace("'", "''") + "'";
				da=new SqlDataAdapter(str3,con);
				ds=new DataSet();
				da.Fill(ds);

				if(ds.Tables[0].Rows.Count>0)
				{
					active=ds.Tables[0].Rows[0]["Active"].ToString();
				}
				else
				{
					active="False";
				}
				// A bit column's ToString gives "True" or "False", which is why the comparison is
				// against that text.
				if(active == "True")
				{
					string str1="select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
					da=new SqlDataAdapter(str1,con);
					ds=new DataSet();
					da.Fill(ds);

					if(ds.Tables[0].Rows.Count>0)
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
				// Dates appear exactly as the caller passed them, e.g. FDate "A" and TDate "B"
				// give "SUPPLIER WISE PURCHASE FROM A TO B".
				header="SUPPLIER WISE PURCHASE FROM "+FDate+" TO "+TDate;

				// The four branches differ only in their WHERE clause: no filter, supplier range
				// only, location only, or both. All of them load the same report file and set the
				// same four parameters.
				if(location=="" || location == null)
				{
					// A range needs both ends; if either bound is empty or null, all suppliers are
					// included.
					if(SFCode=="" || STCode=="" || SFCode == null || STCode == null)
					{
						// Each line joins to its PETotal row on reference, location, session and
						// firm, and to its item master row on item code, location and firm. Lines
						// with no match in either table are dropped by the inner joins.
						// PETotal.Amount is renamed Expr1 so it does not collide with the line
						// Amount column.
						string str="SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
						da=new SqlDataAdapter(str,con);
						// A null date string converts to DateTime.MinValue, while unparsable text
						// throws FormatException, which the general catch shows. PEDATE BETWEEN is
						// inclusive at both ends.
						da.SelectCommand.Parameters.AddWithValue("@FromDate",Convert.ToDateTime(FDate));
						da.SelectCommand.Parameters.AddWithValue("@ToDate",Convert.ToDateTime(TDate));
						// Excludes entries whose status is "Cancelled". Rows with a NULL PESTATUS
						// are excluded too, since a comparison with NULL is not true.
						da.SelectCommand.Parameters.AddWithValue("@PESTATUS","Cancelled");
						da.SelectCommand.Parameters.AddWithValue("@PEType",purchasetype);
						da.SelectCommand.Parameters.AddWithValue("@Session",session);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
	
						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						// The layout is read from a fixed path on the local drive; if the file
						// cannot be loaded, Load throws and no report is bound.
						crystalrep.Load(@"C:\ZENTETRA\PurSWiseSummRpt.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("HEADER",header);
						crystalrep.SetParameterValue("SNO",sno);
	
						crystalReportViewer1.ReportSource=crystalrep;
					}
					else
					{
						// Supplier codes are compared as strings, inclusive at both ends, e.g.
						// bounds "S01" and "S05" include "S03" and also "S045", while "S1" falls
						// outside.
						string str="SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode and APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
						da=new SqlDataAdapter(str,con);
						da.SelectCommand.Parameters.AddWithValue("@FromSuppCode",SFCode);
						da.SelectCommand.Parameters.AddWithValue("@ToSuppCode",STCode);
						da.SelectCommand.Parameters.AddWithValue("@FromDate",Convert.ToDateTime(FDate));
						da.SelectCommand.Parameters.AddWithValue("@ToDate",Convert.ToDateTime(TDate));
						da.SelectCommand.Parameters.AddWithValue("@PESTATUS","Cancelled");
						da.SelectCommand.Parameters.AddWithValue("@PEType",purchasetype);
						da.SelectCommand.Parameters.AddWithValue("@Session",session);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
	
						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crystalrep.Load(@"C:\ZENTETRA\PurSWiseSummRpt.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("HEADER",header);
						crystalrep.SetParameterValue("SNO",sno);
	
						crystalReportViewer1.ReportSource=crystalrep;
					}
				}
				else
				{
					// Same query as the location-less branches, plus an exact match on Location.
					if(SFCode=="" || STCode=="" || SFCode == null || STCode == null)
					{
						string str="SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Location = @Location and APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
						da=new SqlDataAdapter(str,con);
						da.SelectCommand.Parameters.AddWithValue("@Location",location);
						da.SelectCommand.Parameters.AddWithValue("@FromDate",Convert.ToDateTime(FDate));
						da.SelectCommand.Parameters.AddWithValue("@ToDate",Convert.ToDateTime(TDate));
						da.SelectCommand.Parameters.AddWithValue("@PESTATUS","Cancelled");
						da.SelectCommand.Parameters.AddWithValue("@PEType",purchasetype);
						da.SelectCommand.Parameters.AddWithValue("@Session",session);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);

						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crystalrep.Load(@"C:\ZENTETRA\PurSWiseSummRpt.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("HEADER",header);
						crystalrep.SetParameterValue("SNO",sno);

						crystalReportViewer1.ReportSource=crystalrep;
					}
					else
					{
						// Combines the supplier range and the location filter; every other
						// condition matches the first branch.
						string str="SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode and APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
						da=new SqlDataAdapter(str,con);
						da.SelectCommand.Parameters.AddWithValue("@FromSuppCode",SFCode);
						da.SelectCommand.Parameters.AddWithValue("@ToSuppCode",STCode);
						da.SelectCommand.Parameters.AddWithValue("@Location",location);
						da.SelectCommand.Parameters.AddWithValue("@FromDate",Convert.ToDateTime(FDate));
						da.SelectCommand.Parameters.AddWithValue("@ToDate",Convert.ToDateTime(TDate));
						da.SelectCommand.Parameters.AddWithValue("@PESTATUS","Cancelled");
						da.SelectCommand.Parameters.AddWithValue("@PEType",purchasetype);
						da.SelectCommand.Parameters.AddWithValue("@Session",session);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);

						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crystalrep.Load(@"C:\ZENTETRA\PurSWiseSummRpt.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("HEADER",header);
						crystalrep.SetParameterValue("SNO",sno);

						crystalReportViewer1.ReportSource=crystalrep;
					}
				}


			
			}
			
			catch(SqlException sqe)
			{
				// Errors are reported in a message box rather than rethrown, so the form still
				// opens; the viewer shows nothing if the failure came before ReportSource was set.
				MessageBox.Show(sqe.Message);
			}
			
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);

			}
			finally
			{
				// Runs after success or failure; closing a connection that Fill already closed has
				// no effect.
				con.Close();
			}
		}
		/// <summary>
		/// Disposes designer components, then passes the viewer to ShownReport.Release, before the
		/// base form disposes itself. Nothing extra happens when called with disposing false.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			if(disposing)
			{
				ShownReport.Release(crystalReportViewer1);
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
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
			// PurSWSummForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(331, 282);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "PurSWSummForm";
			this.Text = "PURCHASE SUPPLIER WISE REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.PurSWSummForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
