/*
 * Exports a range of bills from one counter as a single merged PDF. On load, the owner form's
 * title supplies the session, firm and working date. An INI file in a fixed folder supplies the
 * output folders and the report-format choice, and the database supplies firm details, the counter
 * list and a print text. READSERIES picks the counter's bill series and report template, and
 * BINDBILL fills the from/to bill lists with bill numbers dated within the picked dates. On OK,
 * each matching bill is rendered through a Crystal report to its own PDF, MargeMultiplePDF joins
 * these into one file named by month and session, and the joined file is opened before the single
 * PDFs are deleted. The database methods share one SqlConnection and reuse the same adapter and
 * dataset fields.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Diagnostics;
using POS.CLASS;

namespace POS
{
    public partial class ExportBillRangePdf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by every query in the form. Each Fill opens it when it is closed and closes it
        /// again, and each database method also closes it in its finally block.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Reassigned by every query, so a value left here by one method does not survive a call to
        /// another.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds, dsHSNBILL, dsCONS, dsConsignee;
        DataTable dt, dtBILLRANGE, dtConsignee;
        DataLAccess dlac = new DataLAccess();

        public string date, comcode, comname, btype, bprint, cmpname, addr, addr1, TIN, OPHNO;
        public string admno, comsname, custname, title, OrderNo, ParcelNo, Dispatch, BillHeader, BillFooter, AccInfo, ToInfo, OtherInfo,
               firm, operat, mip, mname, pcpos, session, city, state, country, pincode, email, typeb, typeset;
        /// <summary>
        /// Filled by READSERIES. In a bill number, the text after the first serieschar is the
        /// number compared with the chosen range, and seriesprefix is the LIKE pattern bill numbers
        /// must match. Both are emptied before each lookup.
        /// </summary>
        public string serieschar = "", seriesprefix = "";
        /// <summary>
        /// Read from the INI and used as plain string prefixes: pathmergebill holds the merged file
        /// and pathbillmerge the per-bill PDFs. Each therefore needs a trailing separator.
        /// </summary>
        public string pathmergebill = "", pathbillmerge = "", sno;
        public string consigneeoutput = "";
        public int copies;
        /// <summary>
        /// Folder searched for a bill's QR image when QRONNETWORKPATH is "N". Nothing in this form
        /// reassigns it.
        /// </summary>
        public string path = @"D:\";
        /// <summary>
        /// Keeps this default until Load reads NETWORKPATH. It is used for the QR image when
        /// QRONNETWORKPATH is anything other than "N".
        /// </summary>
        public string networkpath = @"D:\";
        public string qronnetworkpath = "N";
        /// <summary>
        /// While this is "N", a bill's own QR image is used when it exists, and any other value
        /// forces DEFBANKPQR.jpg. Nothing in this form changes it.
        /// </summary>
        public string showdefqr = "N";
        public string reportpath = "", billformat = "";
        /// <summary>
        /// "N" takes the report template name from the counter's Bill_Type. Any other value, as
        /// read from SFORMAT (case-sensitive), takes BILLFORMAT from the INI.
        /// </summary>
        public string sformat = "N";

        public ExportBillRangePdf()
        {
            dlac.CreateConnection();
            // The connection exists before InitializeComponent wires the handlers, so every
            // designer-wired handler finds it set.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Needs the form to be shown with an owner whose title carries the session, firm and date.
        /// With no owner, Owner.Text throws, the catch reports it, and the form stays without data.
        /// </summary>
        private void ExportBillRangePdf_Load(object sender, System.EventArgs e)
        {
            try
            {
                string frmstrtxt = Owner.Text;
                // If "--" is absent, IndexOf gives -1, so the search starts at 0 and covers the
                // whole title. The session is the first digits-dash-digits run from there, e.g.
                // "12-13" from "..--12-13..", and it stays empty when nothing matches.
                String afterDash = frmstrtxt.Substring(frmstrtxt.IndexOf("--") + 1);
                Regex sessionno = new Regex("(\\d+)[-](\\d+)");
                Match mtsessionno = sessionno.Match(afterDash);
                session = mtsessionno.Value;

                // The firm name is the trimmed text between "->" and the next "-@-". It is empty
                // when the title lacks them, and every later query then filters on an empty firm.
                string pattern = "->(.*?)-@-";
                Match match = Regex.Match(frmstrtxt, pattern);
                firm = match.Groups[1].Value.Trim();

                // The first d/d/d run in the title must have a two-digit day, a two-digit month
                // and a four-digit year, or ParseExact throws and the rest of Load is skipped.
                // Setting the pickers can fire their ValueChanged handlers, which run BINDBILL
                // before the counter list exists. The BINDBILL call at the end of Load rebinds
                // with the chosen counter.
                Regex sdate = new Regex("(\\d+)[/](\\d+)[/](\\d+)");// Date format dd/mm/yyyy
                string values = sdate.Match(frmstrtxt).Value;
                dateFromBill.Value = DateTime.ParseExact(values, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dateToBill.Value = DateTime.ParseExact(values, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                mname = Environment.MachineName;

                // SETTING.ini, the .rpt templates and the default QR image all live in this fixed
                // folder. Every setting below comes from the INI's SP section.
                reportpath = "C:\\ZENTETRA\\";
                IniFile ini = new IniFile(reportpath + "SETTING.ini");
                pathmergebill = ini.IniReadValue("SP", "PATHMERGEBILL");
                pathbillmerge = ini.IniReadValue("SP", "PATHBILLMERGE");
                networkpath = ini.IniReadValue("SP", "NETWORKPATH");
                qronnetworkpath = ini.IniReadValue("SP", "QRONNETWORKPATH");
                billformat = ini.IniReadValue("SP", "BILLFORMAT");
                sformat = ini.IniReadValue("SP", "SFORMAT");

                string query = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email,CS_Name from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                // If no AUTO_Firm row matches, the firm fields keep their previous values (null on
                // first load), and the report still receives them as parameters.
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    cmpname = ds.Tables["AUTO_Firm"].Rows[0]["Company_Name"].ToString();
                    addr = ds.Tables["AUTO_Firm"].Rows[0]["Address"].ToString();
                    addr1 = ds.Tables["AUTO_Firm"].Rows[0]["Address1"].ToString();
                    TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    OPHNO = ds.Tables["AUTO_Firm"].Rows[0]["Office_PhoneNo"].ToString();
                    city = ds.Tables["AUTO_Firm"].Rows[0]["City"].ToString();
                    state = ds.Tables["AUTO_Firm"].Rows[0]["State"].ToString();
                    country = ds.Tables["AUTO_Firm"].Rows[0]["Country"].ToString();
                    pincode = ds.Tables["AUTO_Firm"].Rows[0]["PinCode"].ToString();
                    email = ds.Tables["AUTO_Firm"].Rows[0]["Email"].ToString();
                    comsname = ds.Tables["AUTO_Firm"].Rows[0]["CS_Name"].ToString();
                }

                string qrycode = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(qrycode, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // Index 0 is selected so that READSERIES, called next, has a counter. With no rows
                // the list stays empty, and later queries use an empty POS code.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }

                READSERIES();
                // Only the first returned Admin row is read. An empty CPrintText gives an empty
                // sno, while no Admin row at all gives the fixed text below. sno feeds the
                // report's SNO parameter.
                string qrysign = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qrysign, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software";
                }

                // Rebinds the bill lists now that firm, session and counter are all set.
                BINDBILL();
            }
            catch (SqlException exd)
            {
                MessageBox.Show(exd.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Month names come from the pickers in the current culture. The same month gives
                // one name; otherwise it gives "From-To", e.g. picks in March and April give
                // "March-April". The year is not included, so the merged file ymm + session +
                // ".pdf", e.g. "March-April12-13.pdf", is replaced by any later export with the
                // same months and session.
                string ym1 = Convert.ToDateTime(dateFromBill.Text).ToString("MMMM");
                string ym2 = Convert.ToDateTime(dateToBill.Text).ToString("MMMM");
                string ymm = "";
                ymm = (ym1.Equals(ym2)) ? ym1 : ym1 + "-" + ym2;

                string UNITEDBILL = "";

                // The series and report template are read for the counter selected now.
                READSERIES();

                // A bill qualifies when the text after the first serieschar in its number casts to
                // an int inside the picked range. E.g. serieschar "/" and "B/25": CHARINDEX gives
                // 2, the substring from 3 is "25", and 25 is tested. The bill must also match
                // seriesprefix with LIKE, belong to this counter, firm and session, and not be
                // Cancelled or Finished. The dates are not part of this filter. Rows sort by the
                // text before the first digit, then by the number from the first digit on.
                string qry = "select Bill_No,Date from APOS_BillPrint where CAST(SUBSTRING(Bill_No, CHARINDEX(@CharIndex, Bill_No) + 1, LEN(Bill_No)) AS INT) BETWEEN @FromBILL AND @ToBill AND Bill_No LIKE @Prefix and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@CharIndex", serieschar);
                da.SelectCommand.Parameters.AddWithValue("@Prefix", seriesprefix);
                // The picked numbers go as trimmed strings, and the server converts them for the
                // comparison with the int cast.
                da.SelectCommand.Parameters.AddWithValue("@FromBILL", cmbFBill.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@ToBill", cmbTBill.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtBILLRANGE = new DataTable();
                da.Fill(dtBILLRANGE);

                ReportDocument report;
                // When no bill matches, nothing is exported and no message is shown.
                if (dtBILLRANGE.Rows.Count > 0)
                {
                    progressBar1.Value = 0;
                    progressBar1.Minimum = 0;
                    // One step per bill, including bills that end up with no PDF.
                    progressBar1.Maximum = dtBILLRANGE.Rows.Count;
                    for (int i = 0; i < dtBILLRANGE.Rows.Count; i++)
                    {
                        // Consignee
                        string sqlcty = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        // The consignee code is looked up per bill by number, date, counter,
                        // session and firm. The date cell is converted so that it travels as a
                        // DateTime parameter.
                        da = new SqlDataAdapter(sqlcty, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", dtBILLRANGE.Rows[i]["Bill_No"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dtBILLRANGE.Rows[i]["Date"].ToString()));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsCONS = new DataSet();
                        da.Fill(dsCONS, "APOS_BillPrint");
                        if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Creating Columns   
                            dtConsignee = new DataTable();
                            DataRow dr = null;
                            // A fresh table is built for each bill that has a consignee code. Its
                            // one row carries the joined address in Cust_Address, and
                            // Cust_Locality stays unset.
                            dtConsignee.Columns.Add("Cust_Code", typeof(string));
                            dtConsignee.Columns.Add("Title", typeof(string));
                            dtConsignee.Columns.Add("Cust_Name", typeof(string));
                            dtConsignee.Columns.Add("Cust_Address", typeof(string));
                            dtConsignee.Columns.Add("Cust_Locality", typeof(string));
                            dtConsignee.Columns.Add("Cust_City", typeof(string));
                            dtConsignee.Columns.Add("Cust_State", typeof(string));
                            dtConsignee.Columns.Add("Cust_StateCode", typeof(string));
                            dtConsignee.Columns.Add("Cust_Country", typeof(string));
                            dtConsignee.Columns.Add("Cust_Pincode", typeof(string));
                            dtConsignee.Columns.Add("Cust_MobileNo", typeof(string));
                            dtConsignee.Columns.Add("Cust_EmailId", typeof(string));
                            dtConsignee.Columns.Add("Cust_PANNo", typeof(string));
                            dtConsignee.Columns.Add("Cust_AADHAR", typeof(string));
                            dtConsignee.Columns.Add("Cust_TINNO", typeof(string));
                            consigneeoutput = "";

                            string sql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                            dsConsignee = new DataSet();
                            da.Fill(dsConsignee, "APOS_BillPrint");
                            if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                // Concatenating Address            
                                consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString())) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                                // Address parts join in this order: address, ", locality", ",
                                // city", then ", state" or a newline when the state is empty, then
                                // "- code" plus a newline (only a newline when the code is empty),
                                // then ", country" and " - pin". E.g. A, L, C, S, 07, N, 9 gives
                                // "A, L, C, S- 07\n, N - 9". With state and code both empty, two
                                // newlines follow the city.
                                consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString())) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                                consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString())) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                                consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString())) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                                consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString())) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                                consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString())) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                                consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString())) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();

                                // Adding Row And Its Values   
                                dr = dtConsignee.NewRow();
                                dr["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                                dr["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                                dr["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                                dr["Cust_Address"] = consigneeoutput;
                                dr["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                                dr["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                                dr["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                                dr["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                                dr["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                                dr["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                                dr["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                                dr["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                                dr["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                                dr["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNO"].ToString();
                                // Adding Row To DataTable   
                                dtConsignee.Rows.Add(dr);
                            }
                        }

                        // REPRINTBILL with action "A4" returns the bill's printable rows. The
                        // procedure runs twice: dt takes its first result set for the main report,
                        // and dsHSNBILL takes every result set, whose first table (the same first
                        // result set) feeds subreport 0.
                        cmd = new SqlCommand("REPRINTBILL", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "A4");
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", dtBILLRANGE.Rows[i]["Bill_No"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dtBILLRANGE.Rows[i]["Date"].ToString()));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        dsHSNBILL = new DataSet();
                        da.Fill(dt);
                        da.Fill(dsHSNBILL);
                        // A bill whose procedure returns no rows gets no PDF and is left out of
                        // the merge.
                        if (dt.Rows.Count > 0)
                        {
                            report = new ReportDocument();
                            // The template is btype + ".rpt" in reportpath, so READSERIES must
                            // have set btype. The template needs at least one subreport, or
                            // Subreports[0] throws.
                            report.Load(reportpath + btype + ".rpt");
                            report.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                            report.SetDataSource(dt);
                            // The candidate QR image path is the QR folder (path when
                            // QRONNETWORKPATH is "N", else networkpath) + counter + "-" +
                            // REPLACEPATTERN.GetReplaceValue(bill number) + "-" + session +
                            // "PQR.jpg". For counter P1, value V and session 12-13 this gives
                            // D:\P1-V-12-13PQR.jpg. That file is passed when it exists and
                            // showdefqr is "N"; otherwise reportpath's DEFBANKPQR.jpg is passed.
                            report.SetParameterValue("PQRPATH", ((File.Exists(((qronnetworkpath.Equals("N")) ? path : networkpath) + cmbPOS.Text.Trim() + "-" + REPLACEPATTERN.GetReplaceValue(dtBILLRANGE.Rows[i]["Bill_No"].ToString()) + "-" + session + "PQR.jpg") && (showdefqr.Equals("N"))) ? ((qronnetworkpath.Equals("N")) ? path : networkpath) + cmbPOS.Text.Trim() + "-" + REPLACEPATTERN.GetReplaceValue(dtBILLRANGE.Rows[i]["Bill_No"].ToString()) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                            report.SetParameterValue("Header", cmpname);
                            report.SetParameterValue("CMPNAME", firm);
                            report.SetParameterValue("CSNAME", comsname);
                            report.SetParameterValue("SNO", sno);
                            // Every exported copy is marked ORIGINAL.
                            report.SetParameterValue("BILLCOPY", "ORIGINAL");
                            // Each bill becomes pathbillmerge + bill number + ".pdf", and its path
                            // is appended, in export order, to the comma-separated list the merge
                            // reads.
                            report.ExportToDisk(ExportFormatType.PortableDocFormat, pathbillmerge + dtBILLRANGE.Rows[i]["Bill_No"].ToString() + ".pdf");
                            string singlevalue = pathbillmerge + dtBILLRANGE.Rows[i]["Bill_No"].ToString() + ".pdf";
                            UNITEDBILL = (UNITEDBILL == "") ? singlevalue : UNITEDBILL + ',' + singlevalue;
                            // Each report is closed and disposed before the next bill, so only one
                            // loaded template is held at a time.
                            report.Close();
                            report.Dispose();
                        }

                        progressBar1.Value = progressBar1.Value + 1;
                    }

                    if (File.Exists(pathmergebill + ymm + session + ".pdf"))
                    {
                        File.Delete(pathmergebill + ymm + session + ".pdf");
                    }

                    // If no bill produced a PDF, this array holds one empty string. The merge then
                    // shows its own error, and the export stops here: the failed file is not
                    // opened and the single PDFs are kept.
                    string[] arr = UNITEDBILL.Split(',');
                    if (!MargeMultiplePDF(arr, pathmergebill + ymm + session + ".pdf")) // this is for merge pdfs created in report
                    {
                        return;
                    }
                    // Opens the merged file with the program associated with PDF files. Only then
                    // are the per-bill files removed, since the merge has finished reading them.
                    Process.Start(pathmergebill + ymm + session + ".pdf");
                    foreach (var item in arr)
                    {
                        if (File.Exists(item.ToString()))
                        {
                            File.Delete(item.ToString());
                        }
                    }
                    progressBar1.Value = 0;
                }
            }
            catch (SqlException exd)
            {
                // The full exception text, stack trace included, is shown here, while Load and
                // BINDBILL show only the message.
                MessageBox.Show(exd.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Appends every page of each file in array order into OutputFile, which is created or
        /// overwritten. Errors are shown in a message box and not rethrown; false tells the caller
        /// that the merge failed.
        /// </summary>
        public static bool MargeMultiplePDF(string[] PDFfileNames, string OutputFile)
        {
            try
            {
                Document document = new Document();
                using (FileStream fs = new FileStream(OutputFile, FileMode.Create))
                {
                    // PdfCopy writes through document into fs. The document must be opened before
                    // any page is added and closed after the last one.
                    PdfCopy copy = new PdfCopy(document, fs);
                    if (copy == null)
                    {
                        return false;
                    }

                    document.Open();

                    for (int i = 0; i < PDFfileNames.Length; i++)
                    {
                        // A missing or empty file name throws here, which ends the whole merge
                        // through the catch.
                        PdfReader reader = new PdfReader(PDFfileNames[i]);

                        // Named destinations are turned into direct ones so that links inside each
                        // file still resolve after copying.
                        reader.ConsolidateNamedDestinations();
                        //loop through the pages of pdf files which you have                                  
                        for (int j = 1; j <= reader.NumberOfPages; j++)
                        {
                            // iTextSharp numbers pages from 1, so j runs from 1 through
                            // NumberOfPages.
                            PdfImportedPage page = copy.GetImportedPage(reader, j);
                            copy.AddPage(page);
                        }
                        // Form fields are copied only from files that have an AcroForm.
                        if (reader.AcroForm != null)
                            copy.CopyAcroForm(reader);

                        // Closing each reader releases its source file, which the caller deletes
                        // after the merge.
                        reader.Close();
                    }
                    // copy is closed before document, and both before the using block disposes the
                    // stream.
                    copy.Close();
                    document.Close();
                }
                return true;
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.ToString());
                return false;
            }
        }

        private void dateToBill_ValueChanged(object sender, System.EventArgs e)
        {
            // Any change of either date rebinds both bill lists, which clears both picked numbers.
            BINDBILL();
        }

        private void dateFromBill_ValueChanged(object sender, System.EventArgs e)
        {
            BINDBILL();
        }

        /// <summary>
        /// The bill series of the counter selected now (Load: the one at index 0; each export
        /// reads it again) and the report template its bills print with.
        /// </summary>
        private void READSERIES()
        {
            // Looks up the "B-Bill" series of the counter now in cmbPOS for this session and firm,
            // using only the first row. Both fields are cleared first, so a counter without a
            // series leaves them empty rather than keeping another counter's values.
            string qryseries = "select SeriesChar,SeriesPrefix from APOS_Series_Master where OrderBill=@OrderBill and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
            da = new SqlDataAdapter(qryseries, con);
            da.SelectCommand.Parameters.AddWithValue("@OrderBill", "B-Bill");
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            ds = new DataSet();
            da.Fill(ds, "APOS_Series_Master");
            serieschar = "";
            seriesprefix = "";
            if (ds.Tables["APOS_Series_Master"].Rows.Count > 0)
            {
                serieschar = ds.Tables["APOS_Series_Master"].Rows[0]["SeriesChar"].ToString();
                seriesprefix = ds.Tables["APOS_Series_Master"].Rows[0]["SeriesPrefix"].ToString();
            }

            // btype is not cleared, so when no Bill_Type row matches, it keeps the value from an
            // earlier call.
            if (sformat == "N")
            {
                string qrytype = "select Bill_Type from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(qrytype, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    btype = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();
                }
            }
            else
            {
                btype = billformat;
            }
        }

        // Purpose: To bind Combo Date To cmbFBill and cmbTBill 
        private void BINDBILL()
        {
            try
            {
                // FROM BILL
                cmbFBill.DataSource = null;
                // Clearing DataSource and then Text empties both combos even when the query below
                // returns no rows, so numbers for earlier dates are not left listed.
                cmbTBill.DataSource = null;
                cmbFBill.Text = "";
                cmbTBill.Text = "";
                // Returns only the first run of digits in each bill number. SUBSTRING starts at
                // the first digit, and the length is the position of that run's last digit
                // (PATINDEX on Bill_No + 't', where 't' lets a trailing run match) minus the start
                // plus 1. E.g. "B/25": the start is 3, "B/25t" matches at 4, and the length is 2,
                // giving "25". Bills of every series of the counter are listed; only the export
                // filters by seriesprefix.
                string qry = "select SUBSTRING(Bill_No,patindex('%[0-9]%',Bill_No),PATINDEX('%[0-9][^0-9]%',Bill_No +'t')-PATINDEX('%[0-9]%',Bill_No )+ '1') AS Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Date between @FromDate and @ToDate and Bill_Status<>'Cancelled' and Bill_Status<>'Finished' and Session=@Session and Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                // Both bounds fall at midnight because the pickers' text has no time part.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFromBill.Text));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateToBill.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    cmbFBill.DataSource = ds.Tables["APOS_BillPrint"];
                    cmbFBill.DisplayMember = "Bill_No";
                    // Nothing is preselected, so the user picks each end of the range from the
                    // list.
                    cmbFBill.SelectedIndex = -1;
                }

                // TO BILL
                string qryto = "select SUBSTRING(Bill_No,patindex('%[0-9]%',Bill_No),PATINDEX('%[0-9][^0-9]%',Bill_No +'t')-PATINDEX('%[0-9]%',Bill_No )+ '1') AS Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Date between @FromDate and @ToDate and Bill_Status<>'Cancelled' and Bill_Status<>'Finished' and Session=@Session and Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                // The same query fills a separate table, so the two combos do not share a binding
                // position and can hold different picks.
                da = new SqlDataAdapter(qryto, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFromBill.Text));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateToBill.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    cmbTBill.DataSource = ds.Tables["APOS_BillPrint"];
                    cmbTBill.DisplayMember = "Bill_No";
                    cmbTBill.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Both close buttons and Escape ask the same confirmation before the form closes.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ExportBillRangePdf_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys first. Enter moves focus to the next control
            // in tab order, and Escape asks before closing.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true; // To stop beep
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is swallowed here, and every typed character in KeyPress below, so a counter
            // can only be picked from the list. Picking another counter does not rebind the bill
            // lists by itself: they rebind on Load and on date changes, while the export reads the
            // new counter's series.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters are ignored, so the bill numbers come only from the list.
            e.Handled = true;
        }

        private void cmbTBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
