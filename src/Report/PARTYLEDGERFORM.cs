/*
 * Shows a party's account ledger in a Crystal Reports viewer, built once from SQL Server data when
 * the form loads. A caller first passes dates, a party code and name, a date-wise flag, a session
 * and a firm through DATA. The Load handler then reads footer text, looks the code up as a
 * customer and then as a supplier, and takes an opening balance from a supplier payment row or,
 * failing that, from an opening-balance table. With dw equal to "Y" it sums the entries before the
 * from-date and up to the to-date and lists the rows in that range; otherwise it covers the whole
 * session. When no party name results, the non-cancelled rows of every party go to a simpler
 * report instead. Amounts move between steps as two-decimal text in shared fields, and any failure
 * is shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// A fixed-border form, opened maximized, whose only control is the report viewer. Every query
    /// and every choice of report happens once, in the Load handler, so values given to DATA after
    /// the form has loaded no longer change what is shown.
    /// </summary>
    public class PARTYLEDGERFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// The helper's CreateConnection is called first in Load, and only the connection string of
        /// its SqlCon is used; the queries run on a separate SqlConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the form; each report branch assigns its ReportSource as the last step.
        /// </summary>
        CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// One connection is shared by every adapter in Load. Each SqlDataAdapter.Fill opens it
        /// when it is closed and closes it again, and the finally block closes it in any case.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// A new adapter and data set replace the old ones for each query in turn, so a result must
        /// be read out of ds before the next query reassigns it.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Holds the customer or supplier row whose columns fill the party fields.
        /// </summary>
        DataSet dsPARTYDETAIL;
        DataSet dsRPTPATH;
        /// <summary>
        /// Holds the rows bound to whichever report is loaded.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// All amounts are held as text. dramt and cramt hold the opening debit and credit, dtdramt
        /// and dtcramt the sums before the from-date, tdramt and tcramt the session totals (up to
        /// the to-date on a date-range ledger), and tcrdr the closing balance.
        /// </summary>
        String sno = "",frmdt,todt,partyname,partycode="",partytitle="",partyaddress="",partylocality="",partycity="",partystate="",partystatecode="",partycountry="",partypincode="",partyphoneno="",partymobileno="",partygstinno="",partyemailid="", dw, header,session,firm,reportpath="",type,dramt,cramt,spreturn,dtdramt,dtcramt,tdramt,tcramt,tcrdr,tspreturn;
        
        public PARTYLEDGERFORM()
        {
            // Creates the viewer and wires up the Load and KeyDown handlers.
            InitializeComponent();
        }
        /// <summary>
        /// Stores the report inputs and must run before the form is shown, because the Load handler
        /// reads them. fdt and tdt go to SQL Server's CONVERT with style 103, which reads
        /// day/month/year text. An sdw of "Y" limits the ledger to that range, and any other value
        /// uses the whole session. party is only a fallback name, replaced whenever pcode matches a
        /// customer or supplier row.
        /// </summary>
        public void DATA(string fdt,string tdt,string party,string pcode,string sdw,string  ssn,string fm)
        {
            frmdt = fdt;
            todt = tdt;
            partyname = party;
            partycode = pcode;
            dw = sdw;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Builds and shows the report in one pass. The order of steps matters: the footer, the
        /// header and the party detail must be set before any report parameter is assigned, and the
        /// opening balance in dramt and cramt must be known before the closing balance is computed.
        /// Any exception skips the remaining steps, so no report is assigned to the viewer.
        /// </summary>
        private void PARTYLEDGERFORM_Load(object sender, System.EventArgs e)
        {
             
            try
            {
                // The helper's connection string is read for con only after CreateConnection has
                // run.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // The admin row of PCS_INFO supplies the footer text that every report receives as
                // SNO.
                string Qry = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(Qry, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // If an admin row exists but its CPrintText is empty, the footer is empty; if
                // there is no admin row, a fixed credit line is used.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())) { sno = ""; } else { sno = ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString(); }
                }
                else { sno = "Developed by Example Soft-0000000000"; }

                // Every .rpt file is loaded from this fixed folder, so the report files must be
                // present there on each machine that opens this form.
                reportpath = "C:\\ZENTETRA\\";

                // The header always names both dates as passed, even for a whole-session ledger
                // where dw is not "Y".
                header = "LEDGER FROM " + frmdt + " TO " + todt;
               
                //Find Receipt Type Cash/Cheque/Chalan
                string typeqry = "select Type from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Firm=@Firm";
                // Matches on both the code and the firm. Only the first row's Type is kept; with
                // no row, type keeps its earlier value.
                da = new SqlDataAdapter(typeqry, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_AR_CustSettlement");
                if (ds.Tables["APOS_AR_CustSettlement"].Rows.Count > 0)
                {
                    type = ds.Tables["APOS_AR_CustSettlement"].Rows[0]["Type"].ToString();
                }

                //Find Customer Detail
                string query = "select Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_PhoneNo,Cust_MobileNo,Cust_TINNO,Cust_EmailId from APOS_Customer where Cust_Code=@Cust_Code";
                // The code is tried as a customer first. The supplier table is searched only when
                // no customer row has this code.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode);
                dsPARTYDETAIL = new DataSet();
                da.Fill(dsPARTYDETAIL, "APOS_Customer");
                // Only the first row is read. A matched row replaces partyname even when its
                // Cust_Name is empty, and an empty name then leads to the all-party report below.
                if (dsPARTYDETAIL.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    partytitle = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    partyname = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    partyaddress = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    partylocality = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Locality"].ToString();
                    partycity = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    partystate = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_State"].ToString();
                    partystatecode = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_StateCode"].ToString();
                    partycountry = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Country"].ToString();
                    partypincode = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PinCode"].ToString();
                    partyphoneno = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PhoneNo"].ToString();
                    partymobileno = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    partygstinno = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    partyemailid = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();

                }
                else
                {
                    //Find Supplier Detail
                    string querya = "select Supplier_Name,Address,CityName,StateName,StateCode,CountryName,PinCode,PhoneNo,MobileNo,EmailId,LST_No from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                    da = new SqlDataAdapter(querya, con);
                    da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", partycode);
                    dsPARTYDETAIL = new DataSet();
                    da.Fill(dsPARTYDETAIL, "APOS_Supplier_Master");
                    // Supplier rows have no title or locality, so those two fields are blanked,
                    // and LST_No fills the GSTIN field. If no supplier row matches either, the
                    // party fields keep their initial empty values and partyname stays as it was
                    // passed to DATA.
                    if (dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                    {
                        partytitle = "";
                        partyname = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Name"].ToString();
                        partyaddress = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["Address"].ToString();
                        partylocality = "";
                        partycity = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["CityName"].ToString();
                        partystate = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["StateName"].ToString();
                        partystatecode = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["StateCode"].ToString();
                        partycountry = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["CountryName"].ToString();
                        partypincode = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["PinCode"].ToString();
                        partyphoneno = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["PhoneNo"].ToString();
                        partymobileno = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["MobileNo"].ToString();
                        partygstinno = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["LST_No"].ToString();
                        partyemailid = dsPARTYDETAIL.Tables["APOS_Supplier_Master"].Rows[0]["EmailId"].ToString();
                    }
                }

                // An empty name, whether from DATA or from the matched row, selects the summary
                // report PARTYLEDGERREPORTWOC. Its queries have no Cust_Code filter, so they list
                // the non-cancelled settlement rows of every party in this session and firm. Only
                // FIRM, PARTYNAME (empty here), HEADER and SNO are set on it.
                if (string.IsNullOrEmpty(partyname))
                {
                    if (dw == "Y")
                    {
                        // BETWEEN includes both end dates. Rows are limited to the range only in
                        // this date-wise case.
                        string query1 = "select AR_ReceiptNo,PInvoiceNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Cheque_No,Credit_Amt,Transfer_Amt,Narration,DR,CR,Type from APOS_AR_CustSettlement where  Received_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(query1, con);
                        // A null date is sent as an empty string, so the parameter always carries
                        // a value.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        // The data table is bound before the parameters are set, and the viewer
                        // shows the report once ReportSource is assigned.
                        ReportDocument rptdoc = new ReportDocument();
                        rptdoc.Load(reportpath + "PARTYLEDGERREPORTWOC.rpt");
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("FIRM", firm);
                        rptdoc.SetParameterValue("PARTYNAME", partyname);
                        rptdoc.SetParameterValue("HEADER", header);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                    else
                    {
                        // Same summary report as above, but with no date filter: the whole
                        // session.
                        string query1 = "select AR_ReceiptNo,PInvoiceNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Cheque_No,Credit_Amt,Transfer_Amt,Narration,DR,CR,Type from APOS_AR_CustSettlement where Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rptdoc = new ReportDocument();
                        rptdoc.Load(reportpath + "PARTYLEDGERREPORTWOC.rpt");
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("FIRM", firm);
                        rptdoc.SetParameterValue("PARTYNAME", partyname);
                        rptdoc.SetParameterValue("HEADER", header);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                }
                else
                {
                    // First source of the opening balance is the active (SuppActive 'Y') supplier
                    // payment row for this code, session and firm. When there is no such row, the
                    // else branch further down reads APOS_SCOpnBal instead.
                    string query1 = "select Opn_BalanceDr,Opn_BalanceCr from APOS_Supplier_Payment where Supp_Code=@Supp_Code and SuppActive=@SuppActive and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Supp_Code", partycode); 
                    da.SelectCommand.Parameters.AddWithValue("@SuppActive", "Y");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Supplier_Payment");
                    if (ds.Tables["APOS_Supplier_Payment"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(ds.Tables["APOS_Supplier_Payment"].Rows[0]["Opn_BalanceDr"].ToString())) { dramt = "0.00"; } else { dramt = ds.Tables["APOS_Supplier_Payment"].Rows[0]["Opn_BalanceDr"].ToString(); }
                        if (string.IsNullOrEmpty(ds.Tables["APOS_Supplier_Payment"].Rows[0]["Opn_BalanceCr"].ToString())) { cramt = "0.00"; } else { cramt = ds.Tables["APOS_Supplier_Payment"].Rows[0]["Opn_BalanceCr"].ToString(); }
                        // Date-wise ledger: three queries supply the amounts brought forward, the
                        // running totals and the rows to list.
                        if (dw == "Y")
                        {
                            //Find DR/CR Before From Date
                            string quer = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Received_Date < Convert(DateTime,@FromDate,103) and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            // Sums DR and CR over entries strictly before the from-date. Each
                            // value is converted to DECIMAL(18,2) and a NULL counts as 0. Because
                            // the aggregate has no GROUP BY, it returns one row, holding 0 when
                            // nothing matches.
                            da = new SqlDataAdapter(quer, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Formatted with two decimals through "0.00"; for example, a sum
                                // of 1250.5 is stored as "1250.50".
                                dtdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                                dtcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                            }
                            else { dtdramt = "0.00"; dtcramt = "0.00"; }

                            //Find Total DR/CR
                            string quertotal = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Received_Date <= Convert(DateTime,@ToDate,103) and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            // Sums up to and including the to-date, so entries before the
                            // from-date count in these totals as well as in dtdramt and dtcramt.
                            // Example: entries of DR 300 and CR 100 before the from-date, plus DR
                            // 200 and CR 50 within the range, give totals of 500.00 and 150.00 and
                            // brought-forward sums of 300.00 and 100.00.
                            da = new SqlDataAdapter(quertotal, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                                tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                            }
                            else { tdramt = "0.00"; tcramt = "0.00"; }
                            // The closing balance is the debits up to the to-date plus the opening
                            // debit, minus the credits up to the to-date and the opening credit. A
                            // positive result is a net debit. Example: opening Dr 500.00 and Cr
                            // 0.00, with entries of DR 1200.00 and CR 700.00, gives 1200 + 500 -
                            // 700 - 0 = 1000.00. Entries after the to-date are not counted.
                            tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                            //Find Between Date Records
                            string query2 = "select AR_ReceiptNo,PInvoiceNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Cheque_No,Credit_Amt,Transfer_Amt,Narration,DR,CR,SPReturn,Type from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Received_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            // Lists only this party's rows within the inclusive date range, and
                            // adds the SPReturn column, which the summary queries do not select.
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rptdoc = new ReportDocument();
                            // PARTYLEDGERREPORT takes the full set of amount and party parameters.
                            // The names used here must match the parameter fields defined in the
                            // .rpt file.
                            rptdoc.Load(reportpath + "PARTYLEDGERREPORT.rpt");
                            rptdoc.SetDataSource(dt);
                            rptdoc.SetParameterValue("FIRM", firm);
                            rptdoc.SetParameterValue("HEADER", header);
                            // DRAMT and CRAMT carry the opening balance, DTDR and DTCR the
                            // brought-forward sums, TRDR and TRCR the totals, and TCRDR the
                            // closing balance.
                            rptdoc.SetParameterValue("DRAMT", dramt);
                            rptdoc.SetParameterValue("CRAMT", cramt);
                            rptdoc.SetParameterValue("TRDR", tdramt);
                            rptdoc.SetParameterValue("DTDR", dtdramt);
                            rptdoc.SetParameterValue("DTCR", dtcramt);
                            rptdoc.SetParameterValue("TRCR", tcramt);
                            rptdoc.SetParameterValue("TCRDR", tcrdr);
                            rptdoc.SetParameterValue("PARTYTITLE", partytitle);
                            rptdoc.SetParameterValue("PARTYCODE", partycode);
                            rptdoc.SetParameterValue("PARTYNAME", partyname);
                            rptdoc.SetParameterValue("PARTYADDRESS", partyaddress);
                            rptdoc.SetParameterValue("PARTYLOCALITY", partylocality);
                            rptdoc.SetParameterValue("PARTYCITY", partycity);
                            rptdoc.SetParameterValue("PARTYSTATE", partystate);
                            rptdoc.SetParameterValue("PARTYSTATECODE", partystatecode);
                            rptdoc.SetParameterValue("PARTYCOUNTRY", partycountry);
                            rptdoc.SetParameterValue("PARTYPINCODE", partypincode);
                            rptdoc.SetParameterValue("PARTYPHONENO", partyphoneno);
                            rptdoc.SetParameterValue("PARTYMOBILENO", partymobileno);
                            rptdoc.SetParameterValue("PARTYGSTINNO", partygstinno);
                            rptdoc.SetParameterValue("PARTYEMAILID", partyemailid);
                            rptdoc.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rptdoc;
                        }
                        else
                        {
                            //Find DR/CR Before From Date
                            dtdramt = "0.00";
                            // Whole-session ledger: nothing is brought forward, so both
                            // brought-forward sums are fixed at zero.
                            dtcramt = "0.00";
                            //Find Total DR/CR
                            string quertotal = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            // Totals every non-cancelled entry of the party in the session, with
                            // no date limit.
                            da = new SqlDataAdapter(quertotal, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                                tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                            }
                            else { tdramt = "0.00"; tcramt = "0.00"; }
                            // Example: an opening Dr of 0.00 and Cr of 250.00, with session totals
                            // of DR 900.00 and CR 400.00, gives 900 + 0 - 400 - 250 = 250.00, a
                            // net debit. A result of -250.00 would be a net credit.
                            tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                            // Selects all of the party's rows for the session, with no date
                            // filter.
                            string query2 = "select AR_ReceiptNo,PInvoiceNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Cheque_No,Credit_Amt,Transfer_Amt,Narration,DR,CR,SPReturn,Type from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // Takes the same parameters as the date-wise branch, with DTDR and
                            // DTCR both "0.00".
                            ReportDocument rptdoc = new ReportDocument();
                            rptdoc.Load(reportpath + "PARTYLEDGERREPORT.rpt");
                            rptdoc.SetDataSource(dt);
                            rptdoc.SetParameterValue("FIRM", firm);
                            rptdoc.SetParameterValue("HEADER", header);
                            rptdoc.SetParameterValue("DRAMT", dramt);
                            rptdoc.SetParameterValue("CRAMT", cramt);
                            rptdoc.SetParameterValue("TRDR", tdramt);
                            rptdoc.SetParameterValue("TRCR", tcramt);
                            rptdoc.SetParameterValue("DTDR", dtdramt);
                            rptdoc.SetParameterValue("DTCR", dtcramt);
                            rptdoc.SetParameterValue("TCRDR", tcrdr);
                            rptdoc.SetParameterValue("PARTYTITLE", partytitle);
                            rptdoc.SetParameterValue("PARTYCODE", partycode);
                            rptdoc.SetParameterValue("PARTYNAME", partyname);
                            rptdoc.SetParameterValue("PARTYADDRESS", partyaddress);
                            rptdoc.SetParameterValue("PARTYLOCALITY", partylocality);
                            rptdoc.SetParameterValue("PARTYCITY", partycity);
                            rptdoc.SetParameterValue("PARTYSTATE", partystate);
                            rptdoc.SetParameterValue("PARTYSTATECODE", partystatecode);
                            rptdoc.SetParameterValue("PARTYCOUNTRY", partycountry);
                            rptdoc.SetParameterValue("PARTYPINCODE", partypincode);
                            rptdoc.SetParameterValue("PARTYPHONENO", partyphoneno);
                            rptdoc.SetParameterValue("PARTYMOBILENO", partymobileno);
                            rptdoc.SetParameterValue("PARTYGSTINNO", partygstinno);
                            rptdoc.SetParameterValue("PARTYEMAILID", partyemailid);
                            rptdoc.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rptdoc;
                        }
                    }
                    else
                    {
                        // Second source of the opening balance, used when no active supplier
                        // payment row exists: the 'Active' row of APOS_SCOpnBal for this code,
                        // session and firm. This table uses 'Active' as its flag value rather than
                        // 'Y'.
                        string queryOpn = "select OpnDebit,OpnCredit from APOS_SCOpnBal where OpnSCCode=@OpnSCCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                        da = new SqlDataAdapter(queryOpn, con);
                        da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", partycode);
                        da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                        da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                        da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_SCOpnBal");
                        // As with the supplier payment row, blank values become "0.00". If this
                        // table has no row either, the opening balance is zero on both sides.
                        if (ds.Tables["APOS_SCOpnBal"].Rows.Count > 0)
                        {
                            if (string.IsNullOrEmpty(ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnDebit"].ToString())) { dramt = "0.00"; } else { dramt = ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnDebit"].ToString(); }
                            if (string.IsNullOrEmpty(ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnCredit"].ToString())) { cramt = "0.00"; } else { cramt = ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnCredit"].ToString(); }
                        } else { dramt = "0.00"; cramt = "0.00"; }
                        // From here the steps repeat the date-wise and whole-session branches
                        // above. They differ only in where dramt and cramt came from.
                        if (dw == "Y")
                        {
                            //Find DR/CR Before From Date
                            string quer = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Received_Date < Convert(DateTime,@FromDate,103) and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            // Brought-forward sums before the from-date, computed as in the
                            // supplier payment branch.
                            da = new SqlDataAdapter(quer, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                dtdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                                dtcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                            }
                            else { dtdramt = "0.00"; dtcramt = "0.00"; }

                            //Find Total DR/CR
                            string quertotal = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Received_Date <= Convert(DateTime,@ToDate,103) and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            // The totals up to the to-date include the entries that were brought
                            // forward.
                            da = new SqlDataAdapter(quertotal, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                                tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                            }
                            else { tdramt = "0.00"; tcramt = "0.00"; }
                            // Example: an opening Dr and Cr of 0.00, with totals of DR 450.00 and
                            // CR 450.00, gives a closing balance of 0.00.
                            tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(cramt)).ToString("0.00");


                            // Applies the date range and the code filter in a different order from
                            // the earlier query; the same rows are selected.
                            string query2 = "select AR_ReceiptNo,PInvoiceNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Cheque_No,Credit_Amt,Transfer_Amt,Narration,DR,CR,SPReturn,Type from APOS_AR_CustSettlement where Received_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Cust_Code=@Cust_Code and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rptdoc = new ReportDocument();
                            rptdoc.Load(reportpath + "PARTYLEDGERREPORT.rpt");
                            rptdoc.SetDataSource(dt);
                            rptdoc.SetParameterValue("FIRM", firm);
                            rptdoc.SetParameterValue("HEADER", header);
                            rptdoc.SetParameterValue("DRAMT", dramt);
                            rptdoc.SetParameterValue("CRAMT", cramt);
                            rptdoc.SetParameterValue("TRDR", tdramt);
                            rptdoc.SetParameterValue("TRCR", tcramt);
                            rptdoc.SetParameterValue("DTDR", dtdramt);
                            rptdoc.SetParameterValue("DTCR", dtcramt);
                            rptdoc.SetParameterValue("TCRDR", tcrdr);
                            rptdoc.SetParameterValue("PARTYTITLE", partytitle);
                            rptdoc.SetParameterValue("PARTYCODE", partycode);
                            rptdoc.SetParameterValue("PARTYNAME", partyname);
                            rptdoc.SetParameterValue("PARTYADDRESS", partyaddress);
                            rptdoc.SetParameterValue("PARTYLOCALITY", partylocality);
                            rptdoc.SetParameterValue("PARTYCITY", partycity);
                            rptdoc.SetParameterValue("PARTYSTATE", partystate);
                            rptdoc.SetParameterValue("PARTYSTATECODE", partystatecode);
                            rptdoc.SetParameterValue("PARTYCOUNTRY", partycountry);
                            rptdoc.SetParameterValue("PARTYPINCODE", partypincode);
                            rptdoc.SetParameterValue("PARTYPHONENO", partyphoneno);
                            rptdoc.SetParameterValue("PARTYMOBILENO", partymobileno);
                            rptdoc.SetParameterValue("PARTYGSTINNO", partygstinno);
                            rptdoc.SetParameterValue("PARTYEMAILID", partyemailid);
                            rptdoc.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rptdoc;
                        }
                        else
                        {
                            // Whole-session ledger with the table-based opening balance; the
                            // brought-forward sums stay at zero.
                            dtdramt = "0.00";
                            dtcramt = "0.00";
                            //Find Total DR/CR
                            string quertotal = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(quertotal, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                                tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                            }
                            else { tdramt = "0.00"; tcramt = "0.00"; }
                            // Example: an opening Dr of 100.00 and Cr of 0.00, with session totals
                            // of DR 0.00 and CR 350.00, gives 0 + 100 - 350 - 0 = -250.00.
                            tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                            string query2 = "select AR_ReceiptNo,PInvoiceNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Cheque_No,Credit_Amt,Transfer_Amt,Narration,DR,CR,SPReturn,Type from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rptdoc = new ReportDocument();
                            rptdoc.Load(reportpath + "PARTYLEDGERREPORT.rpt");
                            rptdoc.SetDataSource(dt);
                            rptdoc.SetParameterValue("FIRM", firm);
                            rptdoc.SetParameterValue("HEADER", header);
                            rptdoc.SetParameterValue("DRAMT", dramt);
                            rptdoc.SetParameterValue("CRAMT", cramt);
                            rptdoc.SetParameterValue("TRDR", tdramt);
                            rptdoc.SetParameterValue("TRCR", tcramt);
                            rptdoc.SetParameterValue("DTDR", dtdramt);
                            rptdoc.SetParameterValue("DTCR", dtcramt);
                            rptdoc.SetParameterValue("TCRDR", tcrdr);
                            rptdoc.SetParameterValue("PARTYTITLE", partytitle);
                            rptdoc.SetParameterValue("PARTYCODE", partycode);
                            rptdoc.SetParameterValue("PARTYNAME", partyname);
                            rptdoc.SetParameterValue("PARTYADDRESS", partyaddress);
                            rptdoc.SetParameterValue("PARTYLOCALITY", partylocality);
                            rptdoc.SetParameterValue("PARTYCITY", partycity);
                            rptdoc.SetParameterValue("PARTYSTATE", partystate);
                            rptdoc.SetParameterValue("PARTYSTATECODE", partystatecode);
                            rptdoc.SetParameterValue("PARTYCOUNTRY", partycountry);
                            rptdoc.SetParameterValue("PARTYPINCODE", partypincode);
                            rptdoc.SetParameterValue("PARTYPHONENO", partyphoneno);
                            rptdoc.SetParameterValue("PARTYMOBILENO", partymobileno);
                            rptdoc.SetParameterValue("PARTYGSTINNO", partygstinno);
                            rptdoc.SetParameterValue("PARTYEMAILID", partyemailid);
                            rptdoc.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rptdoc;
                        }
                    }
                }
            }
            
            catch (SqlException SQLExc)
            {
                // Database errors are caught first and their message is shown, including a date
                // text that CONVERT style 103 cannot read. The form stays open.
                MessageBox.Show(SQLExc.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // con is assigned early in the try block, so it stays null only if the connection
                // setup itself failed. The close runs whichever branch executed.
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches this handler even while the
        /// report viewer has focus. The form closes only after OK is pressed in the confirmation
        /// box.
        /// </summary>
        private void PARTYLEDGERFORM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult rs = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (rs == DialogResult.OK)
                {
                    Close();
                }
            }
        }
	#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Runs only on explicit disposal. ShownReport.Release receives the viewer before the
            // designer components are disposed.
            if( disposing )
            {
                ShownReport.Release(crystalReportViewer1);
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base Form disposes its own resources whether or not disposing is true.
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTYLEDGERFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(425, 380);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PARTYLEDGERFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(425, 380);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PARTYLEDGERFORM";
            this.Text = "PARTY LEDGER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PARTYLEDGERFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PARTYLEDGERFORM_KeyDown);
            this.ResumeLayout(false);

        }
	#endregion
    }
}
