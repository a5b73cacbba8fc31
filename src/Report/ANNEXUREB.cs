/*
 * Looks up the firm's TIN and address parts from AUTO_FIRM, then builds one report depending on
 * type. Type "B" reads sales billing lines filtered by tax code; type "A" reads purchase entries
 * from suppliers with an LST number. The rows are filled into a DataTable and bound to a Crystal
 * report loaded from a fixed path, with SESSION, FIRM and TINNO passed as report parameters. DATA
 * must be called before the form is shown, because the Load handler reads only the fields it sets.
 * Any failure is shown in a message box, and the connection is closed at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class ANNEXUREB : Form
    {
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// add, add1, c and s each hold one address part with its separator already in front, or an
        /// empty string, so that they can be joined without checks. add starts with "," and the
        /// others start with ", ".
        /// </summary>
        string frmdt, todt, session, firm, tinno, add, add1, c, s;
        string type;
        string tax;
        DataLAccess dlac = new DataLAccess();
        public ANNEXUREB()
        {
            dlac.CreateConnection();
            // A new SqlConnection object is built from dlac's connection string, so this form does
            // not share dlac.SqlCon itself.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values, with no checks. If it is never called, the fields stay null and
        /// the queries run with null parameters. A tp value other than "A" or "B" leaves the viewer
        /// with no report. A null or empty vat selects the fixed 'NT' tax code in the "B" branch.
        /// </summary>
        public void DATA(string dtfrm, string dtto,string tp,string ssn,string fm,string vat)
        {
            frmdt = dtfrm;
            todt = dtto;
            type = tp;
            session = ssn;
            firm = fm;
            tax = vat;
        }

        private void ANNEXUREB_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first matching row is read. If several firms share a Company_Name, the
                // row chosen depends on the order the server returns.
                string q = "select TIN_No,Address,Address1,City,State from AUTO_FIRM where Company_Name=@Company_Name";
                da = new SqlDataAdapter(q,con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds);
                // When the firm is not found, every header part becomes empty, and FIRM is then
                // just the firm name followed by a space.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    tinno = ds.Tables[0].Rows[0]["TIN_No"].ToString();
                    if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Address"].ToString()))
                    {
                        add = "";
                    }
                    else
                    {
                        add = "," + ds.Tables[0].Rows[0]["Address"].ToString();
                    }
                    if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Address1"].ToString()))
                    {
                        add1 = "";
                    }
                    else
                    {
                        add1 = ", " + ds.Tables[0].Rows[0]["Address1"].ToString();
                    }
                    if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["City"].ToString()))
                    {
                        c = "";
                    }
                    else
                    {
                        c = ", " + ds.Tables[0].Rows[0]["City"].ToString();

                    }
                    if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["State"].ToString()))
                    {
                        s = "";
                    }
                    else
                    {
                        s = ", " + ds.Tables[0].Rows[0]["State"].ToString();
                    }
                }
                else
                {
                    tinno = "";
                    add = "";
                    add1 = "";
                    c = "";
                    s = "";
                }

                if (type == "B")
                {
                    // The two "B" queries are the same except for the Tax_Code filter: the literal
                    // 'NT' here, and the caller's code in the else branch.
                    if(String.IsNullOrEmpty(tax))
                    {
                        // The inner joins drop any bill line without a matching item, group,
                        // customer or BillPrint row. BETWEEN includes both end dates. Only lines
                        // with status Paid or Pending are kept.
                        string q1 = "SELECT APOS_Billing.Bill_No, APOS_Group_Master.Commodity_Code,APOS_Group_Master.GroupCode, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_State, APOS_Customer.Cust_TINNO, APOS_Billing.VAT_Percentage, APOS_Billing.Taxable_Amt,APOS_Billing.Date, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.VAT, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_BillPrint.Round_Value FROM APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code INNER JOIN APOS_Group_Master on APOS_PurchaseMaster.Item_Group=APOS_Group_Master.GroupCode INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No where APOS_Billing.Date between @frmdt and @todt and APOS_Billing.Tax_Code='NT' and (APOS_Billing.Bill_Status='Paid' or APOS_Billing.Bill_Status='Pending') and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
                        da = new SqlDataAdapter(q1, con);
                        // The dates are bound as strings, so SQL Server converts them when
                        // comparing against Date. A string it cannot convert raises a
                        // SqlException, which is shown by the catch below.
                        da.SelectCommand.Parameters.AddWithValue("@frmdt", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@todt", todt);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        // If the .rpt file at this fixed path is missing or cannot be loaded, the
                        // exception reaches the general catch and no report is shown.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument od = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        od.Load(@"C:\ZENTETRA\ANNEXUREB.rpt");
                        od.SetDataSource(dt);
                        od.SetParameterValue("SESSION", session);
                        // Example: firm "F1", Address "Main Rd", City "Town", with Address1 and
                        // State empty, gives "F1 ,Main Rd, Town".
                        od.SetParameterValue("FIRM", firm + " " + add + add1 + c + s);
                        od.SetParameterValue("TINNO", tinno);
                        crystalReportViewer1.ReportSource = od;
                    }
                    else
                    {
                        string q1 = "SELECT APOS_Billing.Bill_No, APOS_Group_Master.Commodity_Code,APOS_Group_Master.GroupCode, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_State, APOS_Customer.Cust_TINNO, APOS_Billing.VAT_Percentage, APOS_Billing.Taxable_Amt,APOS_Billing.Date, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.VAT, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_BillPrint.Round_Value FROM APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code INNER JOIN APOS_Group_Master on APOS_PurchaseMaster.Item_Group=APOS_Group_Master.GroupCode INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No where APOS_Billing.Date between @frmdt and @todt and APOS_Billing.Tax_Code=@Tax_Code and (APOS_Billing.Bill_Status='Paid' or APOS_Billing.Bill_Status='Pending') and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
                        da = new SqlDataAdapter(q1, con);
                        da.SelectCommand.Parameters.AddWithValue("@frmdt", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@todt", todt);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Code", tax);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument od = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        od.Load(@"C:\ZENTETRA\ANNEXUREB.rpt");
                        od.SetDataSource(dt);
                        od.SetParameterValue("SESSION", session);
                        od.SetParameterValue("FIRM", firm + " " + add + add1 + c + s);
                        od.SetParameterValue("TINNO", tinno);
                        crystalReportViewer1.ReportSource = od;
                    }
                    
                }

                // This is a separate if, not an else-if. Because type cannot equal both "A" and
                // "B", at most one branch assigns a report.
                if (type == "A")
                {
                    // NULLIF(LST_No, '') turns an empty LST_No into NULL, so the filter keeps only
                    // suppliers whose LST_No is neither null nor empty. Entries without a matching
                    // PETotal, item, group or supplier row are dropped by the inner joins.
                    string q1 = "SELECT APOS_Group_Master.Commodity_Code, APOS_PETotal.Round_Value, APOS_PurchaseMaster.UOM, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Date,  APOS_PurchaseEntry.Cal_Vat, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Quantity, APOS_Supplier_Master.Supplier_Name, APOS_Supplier_Master.Address, APOS_Supplier_Master.CityName, APOS_Supplier_Master.StateName, APOS_Supplier_Master.LST_No,  APOS_PurchaseEntry.Item_Description FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No INNER JOIN  APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code INNER JOIN APOS_Group_Master ON APOS_PurchaseMaster.Item_Group=APOS_Group_Master.GroupCode INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Date between @frmdt and @todt and NULLIF(APOS_Supplier_Master.LST_No, '') IS NOT NULL and APOS_PurchaseEntry.Firm=@Firm and APOS_PurchaseEntry.Session=@Session";
                    da = new SqlDataAdapter(q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@frmdt", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@todt", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument od = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The "A" branch binds the same three parameters to a different report file,
                    // ANNEXUREA.rpt.
                    od.Load(@"C:\ZENTETRA\ANNEXUREA.rpt");
                    od.SetDataSource(dt);
                    od.SetParameterValue("SESSION", session);
                    od.SetParameterValue("FIRM", firm + " " + add + add1 + c + s);
                    od.SetParameterValue("TINNO", tinno);
                    crystalReportViewer1.ReportSource = od;
                }
            }
            catch (SqlException i)
            {
                MessageBox.Show(i.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Calling Close on a connection that is already closed does not throw. This
                // matters because Fill opens and closes the connection itself when it finds it
                // closed.
                con.Close();
            }
        }
    }
}
