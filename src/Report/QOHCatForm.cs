/*
 * Shows a quantity-on-hand report in a Crystal Reports viewer. On Load the form resolves the
 * location's POS code and uses it to decide whether a report header is shown. It reads the admin
 * phone number for the credit line. It then queries the firm's item master rows, with optional
 * location and category filters, and binds them with four parameters to the report file. Errors go
 * to a message box and the connection is closed afterwards.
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
	/// Report form listing quantity on hand per item of the firm, optionally limited to one
	/// location and a category range. FIDATA must be called before the form loads, because the Load handler reads
	/// the fields it sets.
	/// </summary>
	public class QOHCatForm : System.Windows.Forms.Form
	{
		public string fromcat;
		public string tocat;
		/// <summary>
		/// Location used both to look up the POS code and to filter items; only an empty string
		/// selects every location.
		/// </summary>
		public string pcode;
		public string session;
		public string firm;
		public string date;
		private SqlDataAdapter da;
		private DataTable dt;
		private DataSet ds;
		public string sno;
		public string header;
		/// <summary>
		/// POS code for the location, used for the attribute and header lookups. It keeps its
		/// earlier value, null at first, when no assignment row is found.
		/// </summary>
		public string getpos;
		public string rphead;
		public string active;
		public string rpttype;

		private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		
		SqlConnection con = new SqlConnection();
		DataLAccess dlac=new DataLAccess();
		/// <summary>
		/// Builds its own SqlConnection from the DataLAccess connection string; Fill opens it on
		/// demand.
		/// </summary>
		public QOHCatForm()
		{
			dlac.CreateConnection();
			con=new SqlConnection(dlac.SqlCon.ConnectionString);			
			
			InitializeComponent();
			
		}	
		
		/// <summary>
		/// The dt argument is the report date text, shown only in the title.
		/// </summary>
		public void FIDATA(string poscode,string frmcat,string tcat, string ssn, string fm, string dt, string rtype)
		{
			pcode=poscode;
			fromcat=frmcat;
			tocat=tcat;
			session=ssn;
			firm = fm;
			date=dt;
			rpttype=rtype;
		}
		private void QOHCatForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				

				// A null pcode is sent as an empty string, which matches only an assignment row
				// with an empty Location.
				string str4="select POS_Code from APOS_LocationAssign where Location=@Location";
				da=new SqlDataAdapter(str4,con);
				da.SelectCommand.Parameters.AddWithValue("@Location",pcode ?? "");
				ds=new DataSet();
				da.Fill(ds);

				if(ds.Tables[0].Rows.Count>0)
				{
					getpos=ds.Tables[0].Rows[0]["POS_Code"].ToString();
				}

				// The attribute and header are keyed by POS code here, not by firm.
				string str1="select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Quantity On Hand'";
				da=new SqlDataAdapter(str1,con);
				da.SelectCommand.Parameters.AddWithValue("@POS_Code",getpos ?? "");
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
				

				// The header is fetched only when Active reads exactly "True"; otherwise RPHEAD is
				// blank.
				if(active == "True")
				{

					string str2="select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
					da=new SqlDataAdapter(str2,con);
					da.SelectCommand.Parameters.AddWithValue("@POS_Code",getpos ?? "");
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

				string str3="select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
				da=new SqlDataAdapter(str3,con);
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
				


				// The date only labels the title; the item queries read the QOH columns as stored
				// and do not filter by date.
				header="Quantity ON HAND AS ON "+date+"";

				// A null pcode skips this branch and filters on Location = '', returning only
				// items whose Location is empty.
				if(pcode == "")
				{
					// The category range applies only when both ends are non-empty. A null bound
					// fails both == "" tests, reaches the range branch and is sent as an empty
					// string.
					if(fromcat == "" || tocat == "")
					{
						// All item master rows of the firm, with no location or category filter.
						string str="SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Firm=@Firm";
						
						da=new SqlDataAdapter(str,con);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						dt=new DataTable();
						da.Fill(dt);
			
						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crystalrep.Load(@"C:\ZENTETRA\QOHCatReport.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("Header",header);
						crystalrep.SetParameterValue("SNO",sno);
			
						crystalReportViewer1.ReportSource=crystalrep;
					}
					else
					{
						// Category BETWEEN is an inclusive string comparison, e.g. bounds "A" and
						// "C" include "B" and "Bx" but not "Cx".
						string str="SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Category between @FromCat and @ToCat and APOS_PurchaseMaster.Firm=@Firm";
						
						da=new SqlDataAdapter(str,con);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						da.SelectCommand.Parameters.AddWithValue("@FromCat",fromcat ?? "");
						da.SelectCommand.Parameters.AddWithValue("@ToCat",tocat ?? "");
						dt=new DataTable();
						da.Fill(dt);
			
						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crystalrep.Load(@"C:\ZENTETRA\QOHCatReport.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("Header",header);
						crystalrep.SetParameterValue("SNO",sno);
			
						crystalReportViewer1.ReportSource=crystalrep;
					}
				}
				else
				{
					if(fromcat == "" || tocat == "")
					{
						// Location filter is an exact match on the item master's Location column.
						string str="SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
						
						da=new SqlDataAdapter(str,con);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						da.SelectCommand.Parameters.AddWithValue("@Location",pcode ?? "");
						dt=new DataTable();
						da.Fill(dt);
			
						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crystalrep.Load(@"C:\ZENTETRA\QOHCatReport.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("Header",header);
						crystalrep.SetParameterValue("SNO",sno);
			
						crystalReportViewer1.ReportSource=crystalrep;
					}
					else
					{
						// Both filters together. The order in which parameters are added does not
						// matter, as SqlClient binds them by name.
						string str="SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Category between @FromCat and @ToCat and APOS_PurchaseMaster.Firm=@Firm";
						
						da=new SqlDataAdapter(str,con);
						da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
						da.SelectCommand.Parameters.AddWithValue("@Location",pcode ?? "");
						da.SelectCommand.Parameters.AddWithValue("@FromCat",fromcat ?? "");
						da.SelectCommand.Parameters.AddWithValue("@ToCat",tocat ?? "");
						dt=new DataTable();
						da.Fill(dt);
			
						CrystalDecisions.CrystalReports.Engine.ReportDocument crystalrep=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crystalrep.Load(@"C:\ZENTETRA\QOHCatReport.rpt");
						crystalrep.SetDataSource(dt);
						crystalrep.SetParameterValue("FIRM",firm);
						crystalrep.SetParameterValue("RPHEAD",rphead);
						crystalrep.SetParameterValue("Header",header);
						crystalrep.SetParameterValue("SNO",sno);
			
						crystalReportViewer1.ReportSource=crystalrep;
					}
				}
			
			}
			
			catch(SqlException sqe)
			{
				// Errors are shown rather than rethrown, so the form opens with whatever the
				// viewer had bound.
				MessageBox.Show(sqe.Message);
			}
			
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);

			}
			finally
			{
				// Runs on success and failure; closing an already closed connection has no effect.
				con.Close();
			}
		}
		/// <summary>
		/// Releases designer components and hands the viewer to ShownReport.Release only on
		/// explicit disposal.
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
			// QOHCatForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(331, 282);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "QOHCatForm";
			this.Text = "QOH REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.QOHCatForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
