/*
 * A dialog that takes a POS code, a GSTR3B report type and a date range, then either passes them
 * to a GSTR3BFORM window (OK) or builds the summary itself and exports it to an Excel file through
 * Crystal Reports (GENERATE EXCEL). On load it reads the session, firm and a starting date out of
 * the owner window's title, and fills the POS list from sale records or from a POS table,
 * depending on an attribute stored for this machine. The export reuses one connection, adapter and
 * table for each SQL query, sums the amounts into class fields, and hands them to a report file as
 * parameters (OS, IE) or as a bound row set (OSIS). Both buttons rely on session, firm and path
 * set during load, so a load that fails early leaves them empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using POS.Report;
using POS.CLASS;
using CrystalDecisions.CrystalReports.Engine;

namespace POS
{
    public partial class GSTR3B : Form
    {
        /// <summary>
        /// Shared by every query in the form: each step gives da a new adapter and ds or dt a new
        /// result, so nothing from an earlier query survives the next one.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;

        string frmdt;
        string todt;
        string type;
        string session;
        string firm;
        string poscode;
        string mname;
        string spd; 
        string path;
        string header;
        string defloc;
        string TIN;

        /// <summary>
        /// Sums over APOS_Billing rows for the OS report; like every total below, they are fields,
        /// so their values carry over between clicks until the branch that uses them zeroes them
        /// again.
        /// </summary>
        double btaxamt;
        double bsgst;
        double bcgst;
        double bigst;
        double bcessamt;

        /// <summary>
        /// The same sums taken over APOS_Credit rows; they are subtracted from the billing sums to
        /// give the net figures.
        /// </summary>
        double ctaxamt;
        double csgst;
        double ccgst;
        double cigst;
        double ccessamt;

        double bnontax;
        double cnontax;
 
        /// <summary>
        /// Net values sent to the OS report, each a billing sum minus the matching credit sum.
        /// </summary>
        double ttaxamt;
        double tnontaxamt;
        double tsgst;
        double tcgst;
        double tigst;
        double tcessamt;

        /// <summary>
        /// Sums over purchase totals (APOS_PETotal) for the OS report; they are sent as they are,
        /// with nothing subtracted.
        /// </summary>
        double psgst;
        double pcgst;
        double pigst;
        double ptaxamt;
        double pcess;

        /// <summary>
        /// Amounts for the IE report: non-taxable purchases from composite suppliers, split by the
        /// supplier's state type.
        /// </summary>
        double interamt;
        double intraamt;

        /// <summary>
        /// Replaced in the constructor. Every query in this form runs on this connection, not on
        /// the one held by dlac.
        /// </summary>
        SqlConnection con = new SqlConnection();   
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Passed to GSTR3BFORM as pdef. It is set to "Y" only when the load finds a default POS in
        /// AUTO_CDPOS, and stays "N" otherwise.
        /// </summary>
        string def = "N";

        public GSTR3B()
        {
            // The new connection copies the connection string of dlac.SqlCon, which is read after
            // CreateConnection returns; controls are built afterwards.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }        

        /// <summary>
        /// Reads its context from the owner's title text. The form has to be shown with an owner,
        /// or Owner.Text throws and the catch shows the message instead.
        /// </summary>
        private void GSTR3B_Load(object sender, EventArgs e)
        {
            try
            {
                Login ln = (Login)this.Owner;
                string p = Owner.Text;
                // IndexOf returns -1 when "--" is absent, so the +1 gives 0 and the whole title is
                // searched.
                string val1 = p.Substring(p.IndexOf("--") + 1);
                // Takes the first run of digits, a hyphen, then digits: a title containing
                // "--17-18" gives session "17-18". With no match, session is the empty string.
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match = regex.Match(val1);
                session = match.Value;
                // The lazy group captures the text between "->" and the first "-@-" after it,
                // trimmed, as the firm. If the markers are missing, firm is empty and later
                // queries match no firm.
                string val2 = @"->(.*?)-@-";
                Match rel = Regex.Match(p, val2);
                firm = rel.Groups[1].Value.Trim();

                // Both pickers start on the first d/d/d run in the title. ParseExact needs exactly
                // two-digit day and month and a four-digit year; any other match, or none at all,
                // throws FormatException, and the general catch then skips the POS list and the
                // INI path as well.
                Regex regex1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match1 = regex1.Match(p);
                dateFROM.Value = DateTime.ParseExact(match1.Value, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dateTO.Value = DateTime.ParseExact(match1.Value, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                mname = System.Environment.MachineName;

                // The 'SD POS' attribute for this machine name chooses where POS codes come from.
                string que = "select Active from APOS_Attributes where Attributes='SD POS' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(que, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();

                // The Active value is compared as text. A missing row counts as "False", and any
                // text other than "False" takes the AUTO_CDPOS branch.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    spd = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                { 
                    spd = "False";
                }

                if (spd == "False")
                {
                    // Lists only POS codes that already have sale records for this firm.
                    string que1 = "select distinct POS_Code from APOS_SaleInfo where Firm=@Firm";
                    da = new SqlDataAdapter(que1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SaleInfo");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    { 
                        // The list is bound only when rows exist, and the first code is selected;
                        // with no rows the box stays empty and the later queries use an empty POS
                        // code.
                        cmbPOS.DataSource = ds.Tables[0];
                        cmbPOS.DisplayMember = "POS_Code";
                        cmbPOS.SelectedIndex = 0;
                    }
                }
                else 
                {
                    string que1 = "select POSNAME from AUTO_CDPOS";
                    da = new SqlDataAdapter(que1, con);
                    ds = new DataSet();
                    // The connection is closed here, so Fill opens it and closes it again itself.
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbPOS.DataSource = ds.Tables[0];
                        cmbPOS.DisplayMember = "POSNAME";
                        // Nothing is selected until the default lookup below fills in the text.
                        cmbPOS.SelectedIndex = -1;
                    }

                    // If several rows are marked PDEFAULT='Y', the first one returned is used.
                    string que2 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y'";
                    da = new SqlDataAdapter(que2, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        def = "Y";
                        cmbPOS.Text = ds.Tables[0].Rows[0]["POSNAME"].ToString();
                    } 
                }  
 
                // The folder path is read from section "SP", key "PATHGSTR3B". It is joined
                // straight to the file name, so it needs its own trailing separator for the file
                // to land inside that folder.
                IniFile iniF = new IniFile(@"C:\ZENTETRA\SETTING.ini");
                path = iniF.IniReadValue("SP", "PATHGSTR3B");
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message.ToString());
            }
            finally
            {
                // Also closes the connection when a Fill between Open and Close throws.
                con.Close();
            }
        }

        /// <summary>
        /// Only the report type is checked; an empty POS code is passed on unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbRPTTYPE.Text.Trim()) || cmbRPTTYPE.Text.Trim().Equals("--SELECT--"))
            {
                MessageBox.Show("PLEASE CHOOSE GST REPORT TYPE");
                return;
            }

            poscode = cmbPOS.Text.Trim();
            type = cmbRPTTYPE.Text.Trim();
            // The pickers use the custom format "dd MMMM yyyy", so these strings hold a day, a
            // full month name and a year, with no time.
            frmdt = dateFROM.Text;
            todt = dateTO.Text;
           
            // DATA is invoked before Show, so the new window has the values by the time it is
            // displayed. Every click opens another window.
            GSTR3BFORM observer = new GSTR3BFORM();
            delPASSDATA DataPass = observer.DATA;
            DataPass(frmdt,todt,type,session,firm,poscode,def); 
            observer.Show();
        }

        /// <summary>
        /// Argument order matters: the call above passes the from date, to date, type, session,
        /// firm, POS code and default flag in this order.
        /// </summary>
        public delegate void delPASSDATA(string frm, string to, string tp, string ssn, string fm, string pcode, string pdef);

        /// <summary>
        /// Closes only after the user confirms.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is set on the form, so it sees keys before the focused control does.
        /// </summary>
        private void GSTR3B_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is swallowed and moves focus forward in tab order, through nested controls
                // and wrapping round from the last control; no button is clicked.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            // Escape asks the same confirmation as the close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        //Start Common Excel Report Generating

        private void btnGNEXCEL_Click(object sender, EventArgs e)
        {
            try
            {
                // If no firm row is found, TIN keeps its value from the previous click.
                string que = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(que, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");

                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                }

                // Values are read fresh on each click. The report type is not checked here: text
                // other than OS, IE or OSIS runs the two lookups above and below, then exports
                // nothing and shows no message.
                poscode = cmbPOS.Text.Trim();
                type = cmbRPTTYPE.Text.Trim();
                frmdt = dateFROM.Text;
                todt = dateTO.Text;

                // The location is used only by the purchase queries (OS purchases and IE); a POS
                // with no assignment falls back to "Store".
                string quy = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(quy, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = "Store";
                }

                // Each branch compares the exact, case-sensitive text of the combo box.
                if (type == "OS")
                {
                    header = "SUMMARY FOR GSTR3B OUTWARD SUPPLIES FROM " + frmdt + " TO " + todt;

                    btaxamt = 0;

                    // Filters: ITYPE not 'N', not cancelled, settlement type 'Bill', this POS,
                    // session and firm. The bounds are parsed from the picker text with the
                    // current culture and carry no time, so both ends of BETWEEN are midnight.
                    string que1 = "select Taxable_Amt from APOS_Billing where APOS_Billing.ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(que1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow rs in dt.AsEnumerable())
                    {
                        btaxamt += Convert.ToDouble(rs["Taxable_Amt"].ToString());
                    }

                    bsgst = 0;
                    bcgst = 0;
                    bigst = 0;
                    bnontax = 0;
                    bcessamt = 0;
                    // Uses the same filters as the query above, so the tax sums cover the same
                    // bills as btaxamt.
                    string que2 = "select VT_Value,ST_Value,Tax_Code,Taxable_Amt,VAT,CessAmt,NonTax_Amt from APOS_Billing where APOS_Billing.ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(que2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    
                    // Codes are matched exactly and case-sensitively. For GST5/12/18/28, VT_Value
                    // counts as SGST and ST_Value as CGST. For IGST codes, VAT counts as IGST. For
                    // NT, NonTax_Amt is non-taxable. A row with any other code still counts in
                    // btaxamt above but adds no SGST, CGST or IGST here. Bill cess is added for
                    // every row.
                    foreach (DataRow rs in dt.AsEnumerable())
                    {
                        if (rs["Tax_Code"].ToString().Equals("GST5") || rs["Tax_Code"].ToString().Equals("GST12") || rs["Tax_Code"].ToString().Equals("GST18") || rs["Tax_Code"].ToString().Equals("GST28"))
                        {
                            bsgst += Convert.ToDouble(rs["VT_Value"].ToString());
                            bcgst += Convert.ToDouble(rs["ST_Value"].ToString());
                        }

                        if (rs["Tax_Code"].ToString().Equals("IGST5") || rs["Tax_Code"].ToString().Equals("IGST12") || rs["Tax_Code"].ToString().Equals("IGST18") || rs["Tax_Code"].ToString().Equals("IGST28"))
                        {
                            bigst += Convert.ToDouble(rs["VAT"].ToString());
                        }

                        bcessamt += Convert.ToDouble(rs["CessAmt"].ToString());

                        if (rs["Tax_Code"].ToString().Equals("NT"))
                        {
                            bnontax += Convert.ToDouble(rs["NonTax_Amt"].ToString());
                        }
                    }

                    ctaxamt = 0;

                    // Credit rows use the same filters as the billing rows, apart from the
                    // settlement type, which is not tested here.
                    string que6 = "select Taxable_Amt from APOS_Credit where ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled'  and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(que6, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow rs in dt.AsEnumerable())
                    {
                        ctaxamt += Convert.ToDouble(rs["Taxable_Amt"].ToString());
                    }

                    csgst = 0;
                    ccgst = 0;
                    cigst = 0;
                    ccessamt = 0;
                    cnontax = 0;

                    string que7 = "select VT_Value,ST_Value,Tax_Code,Taxable_Amt,VAT,CessAmt,NonTax_Amt from APOS_Credit where ITYPE<>'N' and POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(que7, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Credit tax is split exactly as bill tax is: by tax code, with cess added for
                    // every row.
                    foreach (DataRow rs in dt.AsEnumerable())
                    {
                        if (rs["Tax_Code"].ToString().Equals("GST5") || rs["Tax_Code"].ToString().Equals("GST12") || rs["Tax_Code"].ToString().Equals("GST18") || rs["Tax_Code"].ToString().Equals("GST28"))
                        {
                            csgst += Convert.ToDouble(rs["VT_Value"].ToString());
                            ccgst += Convert.ToDouble(rs["ST_Value"].ToString());
                        }

                        if (rs["Tax_Code"].ToString().Equals("IGST5") || rs["Tax_Code"].ToString().Equals("IGST12") || rs["Tax_Code"].ToString().Equals("IGST18") || rs["Tax_Code"].ToString().Equals("IGST28"))
                        {
                            cigst += Convert.ToDouble(rs["VAT"].ToString());
                        }

                        ccessamt += Convert.ToDouble(rs["CessAmt"].ToString());

                        if (rs["Tax_Code"].ToString().Equals("NT"))
                        {
                            cnontax += Convert.ToDouble(rs["NonTax_Amt"].ToString());
                        }
                    }

                    psgst = 0;
                    pcgst = 0;
                    pigst = 0;
                    ptaxamt = 0;
                    pcess = 0;

                    // DISTINCT folds together repeats the join produces when one total matches
                    // several purchase-entry rows, and also any two totals whose selected values
                    // are all identical. Only totals marked TaxPayable='Y' at the assigned
                    // location are read.
                    string que5 = "select distinct APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.TaxableAmt,APOS_PETotal.CESS from APOS_PETotal INNER JOIN APOS_PurchaseEntry on APOS_PETotal.Location=APOS_PurchaseEntry.Location and APOS_PETotal.Reference_No=APOS_PurchaseEntry.Reference_No and APOS_PETotal.Session=APOS_PurchaseEntry.Session and APOS_PETotal.Firm=APOS_PurchaseEntry.Firm where APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PETotal.TaxPayable='Y' and  APOS_PETotal.Location=@Location and APOS_PETotal.Session=@Session and APOS_PETotal.Firm=@Firm";
                    da = new SqlDataAdapter(que5, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow rs in dt.AsEnumerable())
                    {
                        // The test reads VT1, ST1, ST2, VT14 and the four IGST columns. When all
                        // eight are zero the row adds nothing to ptaxamt; otherwise its whole
                        // TaxableAmt is added, e.g. TaxableAmt 1000 with VT1 25 adds 1000.
                        if (Convert.ToDouble(rs["VT1"].ToString()) == 0 && Convert.ToDouble(rs["ST1"].ToString()) == 0 && Convert.ToDouble(rs["ST2"].ToString()) == 0 && Convert.ToDouble(rs["VT14"].ToString()) == 0 && Convert.ToDouble(rs["IGST5"].ToString()) == 0 && Convert.ToDouble(rs["IGST12"].ToString()) == 0 && Convert.ToDouble(rs["IGST18"].ToString()) == 0 && Convert.ToDouble(rs["IGST28"].ToString()) == 0)
                        {
                            ptaxamt += 0;
                        }
                        else
                        {
                            ptaxamt += Convert.ToDouble(rs["TaxableAmt"].ToString());
                        }

                        // Tax columns are grouped three ways: VT1+ST1+ST2+VT14 to psgst,
                        // VT4+VT12+VT5+ST14 to pcgst, the four IGST columns to pigst. A row with
                        // VT1 25 and VT4 25 adds 25 to each of the first two.
                        psgst += Convert.ToDouble(rs["VT1"].ToString()) + Convert.ToDouble(rs["ST1"].ToString()) + Convert.ToDouble(rs["ST2"].ToString()) + Convert.ToDouble(rs["VT14"].ToString());
                        pcgst += Convert.ToDouble(rs["VT4"].ToString()) + Convert.ToDouble(rs["VT12"].ToString()) + Convert.ToDouble(rs["VT5"].ToString()) + Convert.ToDouble(rs["ST14"].ToString());
                        pigst += Convert.ToDouble(rs["IGST5"].ToString()) + Convert.ToDouble(rs["IGST12"].ToString()) + Convert.ToDouble(rs["IGST18"].ToString()) + Convert.ToDouble(rs["IGST28"].ToString());
                        pcess += Convert.ToDouble(rs["CESS"].ToString());
                    }

                    // Bills minus credits: btaxamt 10000 and ctaxamt 1500 give 8500. The result is
                    // negative when credits exceed bills.
                    ttaxamt = btaxamt - ctaxamt;
                    tnontaxamt = bnontax - cnontax;
                    tsgst = bsgst - csgst;
                    tcgst = bcgst - ccgst;
                    tigst = bigst - cigst;
                    tcessamt = bcessamt - ccessamt;

                    // The report is read from a fixed path, and each parameter name must exist in
                    // that report file, or SetParameterValue throws.
                    ReportDocument rtp = new ReportDocument();
                    rtp.Load(@"C:\ZENTETRA\GSTR3BOS.rpt");
                    rtp.SetParameterValue("TTAXAMT", ttaxamt);
                    rtp.SetParameterValue("TNONTAXAMT", tnontaxamt);
                    rtp.SetParameterValue("TSGST", tsgst);
                    rtp.SetParameterValue("TCGST", tcgst);
                    rtp.SetParameterValue("TIGST", tigst);
                    rtp.SetParameterValue("TCESS", tcessamt);
                    rtp.SetParameterValue("PTAXAMT", ptaxamt);
                    rtp.SetParameterValue("PSGST", psgst);
                    rtp.SetParameterValue("PCGST", pcgst);
                    rtp.SetParameterValue("PIGST", pigst);
                    rtp.SetParameterValue("PCESS", pcess);
                    rtp.SetParameterValue("FIRM", firm);
                    rtp.SetParameterValue("HEADER", header);

                    DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();
                    ExcelFormatOptions csvOpts = new ExcelFormatOptions();
                    // The name ends in today's date in "dd MMMM yyyy" form, so a second OS export
                    // on the same day reuses the same file name in the same folder.
                    diskOpts.DiskFileName = path + "3BOS " + DateTime.Now.ToString("dd MMMM yyyy") + ".xls";
                    // This is the report's own options object, so setting its members here
                    // configures the Export call below.
                    CrystalDecisions.Shared.ExportOptions newOptions = rtp.ExportOptions;
                    {
                        newOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                        newOptions.ExportFormatType = ExportFormatType.Excel;
                        csvOpts.ShowGridLines = true;
                        newOptions.DestinationOptions = diskOpts;
                        newOptions.FormatOptions = csvOpts;
                    }
                    rtp.Export();

                    // Shown only when Export returns without throwing.
                    MessageBox.Show("EXCEL GENERATE SUCCESSFULLY");
                }

                if (type == "IE")
                {
                    // Zeroed on each run because the fields keep their values between clicks.
                    interamt = 0;
                    intraamt = 0;

                    header = "SUMMARY FOR GSTR3B INWARD EXEMPT FROM " + frmdt + " TO " + todt; 

                    // All purchase entries at the location are read, with no TaxPayable filter;
                    // the loop below keeps only the ones it needs.
                    string que3 = "select APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Tax,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType from APOS_PurchaseEntry Inner Join APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                    da = new SqlDataAdapter(que3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow rs in dt.AsEnumerable())
                    {
                        // Only rows with Tax "NT" from a COMPOSITE supplier count, split by
                        // StateType "INTER" or "INTRA"; the texts must match exactly. For example,
                        // an NT purchase of 500 from an INTRA composite supplier adds 500 to
                        // intraamt, and a taxed purchase adds nothing.
                        if (rs["Tax"].ToString().Equals("NT") && rs["StateType"].ToString().Equals("INTER") && rs["RegType"].ToString().Equals("COMPOSITE"))
                        {
                            interamt += Convert.ToDouble(rs["Amount"].ToString());
                        }

                        if (rs["Tax"].ToString().Equals("NT") && rs["StateType"].ToString().Equals("INTRA") && rs["RegType"].ToString().Equals("COMPOSITE"))
                        {
                            intraamt += Convert.ToDouble(rs["Amount"].ToString());
                        }
                    }

                    ReportDocument rtp = new ReportDocument();
                    // As in the OS branch, the INTER, INTRA, FIRM and HEADER parameters must exist
                    // in this report file.
                    rtp.Load(@"C:\ZENTETRA\GSTR3BIE.rpt");
                    rtp.SetParameterValue("INTER", interamt);
                    rtp.SetParameterValue("INTRA", intraamt);
                    rtp.SetParameterValue("FIRM", firm);
                    rtp.SetParameterValue("HEADER", header);

                    DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();
                    ExcelFormatOptions csvOpts = new ExcelFormatOptions();
                    // The same-day naming rule applies here, with the prefix "3BIE ".
                    diskOpts.DiskFileName = path + "3BIE " + DateTime.Now.ToString("dd MMMM yyyy") + ".xls";
                    CrystalDecisions.Shared.ExportOptions newOptions = rtp.ExportOptions;
                    {
                        newOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                        newOptions.ExportFormatType = ExportFormatType.Excel;
                        csvOpts.ShowGridLines = true;
                        newOptions.DestinationOptions = diskOpts;
                        newOptions.FormatOptions = csvOpts;
                    }
                    rtp.Export();

                    MessageBox.Show("EXCEL GENERATE SUCCESSFULLY");
                }

                if (type == "OSIS")
                {
                    header = "SUMMARY FOR GSTR3B OUTWARD SUPPLY INTER STATE FROM " + frmdt + " TO " + todt;

                    // Lists bill lines joined to their printed bill and customer, keeping only
                    // bills to customers whose state type is INTER and whose TIN is not empty.
                    // Cancelled, Refund and Finished bills are excluded. Aliases such as Expr1 to
                    // Expr6 are the column names the bound report receives.
                    string que4 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FRMDATE,103) and Convert(DateTime,@TODATE,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_StateType='INTER' and APOS_Customer.Cust_TINNO<>''";
                    da = new SqlDataAdapter(que4, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // Unlike the other queries, the dates go in as the picker's text, and the SQL
                    // converts them with CONVERT style 103.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rtp = new ReportDocument();
                    rtp.Load(@"C:\ZENTETRA\GSTR3BOSIS.rpt");
                    // The report takes its rows from this table instead of passing totals as
                    // parameters; only FIRM and HEADER are set as parameters.
                    rtp.SetDataSource(dt);
                    rtp.SetParameterValue("FIRM", firm);
                    rtp.SetParameterValue("HEADER", header);

                    DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();
                    ExcelFormatOptions csvOpts = new ExcelFormatOptions();
                    // The same-day naming rule applies here, with the prefix "3BOSIS ".
                    diskOpts.DiskFileName = path + "3BOSIS " + DateTime.Now.ToString("dd MMMM yyyy") + ".xls";
                    CrystalDecisions.Shared.ExportOptions newOptions = rtp.ExportOptions;
                    {
                        newOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                        newOptions.ExportFormatType = ExportFormatType.Excel;
                        csvOpts.ShowGridLines = true;
                        newOptions.DestinationOptions = diskOpts;
                        newOptions.FormatOptions = csvOpts;
                    }
                    rtp.Export();

                    MessageBox.Show("EXCEL GENERATE SUCCESSFULLY");
                }

            }
            catch (SqlException se)
            {
                // A failure at any step shows its message and stops the rest of the branch, so no
                // file and no success message follow.
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message.ToString());
            }
            finally
            {
                // Fill leaves the connection as it found it; this close covers any state left open
                // by a failure.
                con.Close();
            }
        }
    }
}
