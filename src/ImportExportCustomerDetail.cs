/*
 * Moves customer records between the APOS_Customer table and Excel workbooks through a small
 * dialog. The blank-format button writes a 44-column header row to a CustDetail sheet in
 * BlankFormat.xlsx, inside the folder typed in the path box. Export reopens that workbook as a
 * template, fills it from the table below the header row, and saves it as Import.xlsx in the same
 * folder. Import reads the CustDetail sheet of the file named in the path box, replaces "0" cells
 * with defaults, and passes each row to insertdataintocustomer. That method updates the customer
 * with the row's Cust_Code, or inserts a new one. All database work shares one connection, which
 * is built in the constructor and opened and closed around each command.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace POS
{
    public partial class ImportExportCustomerDetail : Form
    {
        /// <summary>
        /// Source of the connection string: the constructor calls CreateConnection on it, then
        /// copies SqlCon.ConnectionString into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The single connection used by export and insertdataintocustomer. It stays closed between
        /// commands, and each caller opens it just before it needs it. An SqlConnection that is
        /// already open throws if Open is called again, so every Open in this class must be paired
        /// with a Close.
        /// </summary>
        SqlConnection con;

        /// <summary>
        /// Adapter and dataset used only by export, and replaced on each click.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Reassigned to a fresh command for every imported row in insertdataintocustomer.
        /// </summary>
        SqlCommand cmd;
        DataSet ds;

        /// <summary>
        /// Of these, only data and firm are assigned in the shown code. data holds the text of the
        /// cell being written during export, and firm is filled from the owner's title on Load.
        /// </summary>
        public string data, deflocation, Expire, expirydate, ams, firm, session;
        /// <summary>
        /// Row and column counters for the export loop, kept as fields rather than locals.
        /// </summary>
        public int i, j;

        /// <summary>
        /// Builds con before InitializeComponent, so the connection object exists before any event
        /// handler can run. The connection is not opened here.
        /// </summary>
        public ImportExportCustomerDetail()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Drops every system-menu close request, so the title-bar X, the system menu's Close and
        /// Alt+F4 do nothing. The form then closes only through btnClose, toolStripClose or Escape,
        /// which all ask for confirmation first. Their this.Close() call does not arrive as
        /// WM_SYSCOMMAND, so this filter does not block them.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int nmsg = m.Msg;
            //EAT ALT-F4
            const int WM_SYSCOMMAND = 0x112;
            const int SC_CLOSE = 0xF060;
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of wParam are used internally by the system, so they are
                // masked off before the compare. For example, 0xF062 & 0xFFF0 gives 0xF060, which
                // still counts as SC_CLOSE.
                int command = m.WParam.ToInt32() & 0xfff0;
                if (command == SC_CLOSE)
                    return;
            }
            // Every other message, including other system commands such as minimize, goes on to
            // the normal form handling.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Needs Owner to be set, as by Show(owner) or ShowDialog(owner), because its Text is read
        /// here. With no owner, Load throws a NullReferenceException.
        /// </summary>
        private void ImportCustomerDetail_Load(object sender, EventArgs e)
        {
            string str = this.Owner.Text;
            // Captures the shortest text between "->" and the next "-@-". For example, an owner
            // title "POS ->Shop One -@- Admin" gives "Shop One" after Trim. When there is no
            // match, Groups[1].Value is empty, so firm becomes "".
            string strRegex = "->(.*?)-@-";
            Match myMatch = Regex.Match(str, strRegex);
            firm = myMatch.Groups[1].Value.Trim();
            // The default is a folder, which suits blank format and export. Import needs a file
            // path, normally chosen with Browse.
            txtFILEPATH.Text = @"D:\CustDetail";
            // Pressing Enter runs the blank-format button.
            this.AcceptButton = btnBlnkFormat;
        }
        /// <summary>
        /// Writes the header row that export and import rely on. Column A to AR here follows the
        /// same order as export's SELECT list and the import's row[0] to row[43]. Changing, adding
        /// or moving any header means changing all three places in step.
        /// </summary>
        private void btnBlnkFormat_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates every missing folder on the path and does nothing if the folder already
                // exists. An empty or invalid path throws, and the general catch below reports it.
                System.IO.Directory.CreateDirectory(txtFILEPATH.Text.Trim());
                DirectoryInfo TheFolder = new DirectoryInfo(txtFILEPATH.Text.Trim());                
                if (!TheFolder.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }
                // The file name is fixed, because export looks for exactly BlankFormat.xlsx in the
                // same folder.
                FileInfo newFile = new FileInfo(TheFolder.FullName + @"\BlankFormat.xlsx");
                if (newFile.Exists)
                {
                    // The old file is removed so that the package below starts an empty workbook
                    // instead of opening the existing one. If Excel holds the file open, Delete
                    // throws and the catch shows its message.
                    newFile.Delete();
                    // A fresh FileInfo is used so that the object given to ExcelPackage is not
                    // carrying the state recorded before the delete.
                    newFile = new FileInfo(TheFolder.FullName + @"\BlankFormat.xlsx");

                }
                using (ExcelPackage xp = new ExcelPackage(newFile))
                {
                    // The sheet name matters: import fetches the sheet with Tables["CustDetail"],
                    // so a renamed sheet makes import fail.
                    ExcelWorksheet worksheet = xp.Workbook.Worksheets.Add("CustDetail");
                    //Create Headers and format them 
                    worksheet.Cells["A1"].Value = "Customer Code";
                    worksheet.Cells["B1"].Value = "Customer Source(Default(D - Direct))";
                    worksheet.Cells["C1"].Value = "Title";
                    worksheet.Cells["D1"].Value = "Customer Name";
                    worksheet.Cells["E1"].Value = "Address";
                    worksheet.Cells["F1"].Value = "Locality";
                    worksheet.Cells["G1"].Value = "City";
                    worksheet.Cells["H1"].Value = "State";
                    worksheet.Cells["I1"].Value = "State Code";

                    worksheet.Cells["J1"].Value = "Country";
                    worksheet.Cells["K1"].Value = "PinCode";
                    worksheet.Cells["L1"].Value = "Phone No.";
                    worksheet.Cells["M1"].Value = "Mobile No.";
                    worksheet.Cells["N1"].Value = "Route";
                    worksheet.Cells["O1"].Value = "EmailId";
                    worksheet.Cells["P1"].Value = "Member Card No.";
                    worksheet.Cells["Q1"].Value = "GSTIN No.";
                    worksheet.Cells["R1"].Value = "AADHAR No.";
                    worksheet.Cells["S1"].Value = "PAN No.";
                    // T is the 20th column. It is read as row[19] on import and filled from
                    // Cust_DOBTYPE on export, which shows how letter position maps to index
                    // throughout.
                    worksheet.Cells["T1"].Value = "DOB TYPE(YES/NO)";
                    // Dates in U, Y, Z, AA and AB are parsed on import with Convert.ToDateTime
                    // under the current culture. An empty cell stores NULL, and a value in an
                    // unrecognised format stops the import.
                    worksheet.Cells["U1"].Value = "DOB";
                    worksheet.Cells["V1"].Value = "GENDER(M/F)";
                    worksheet.Cells["W1"].Value = "Marital Status(Married/UnMarried)";
                    worksheet.Cells["X1"].Value = "Spouse Name";
                    worksheet.Cells["Y1"].Value = "Spouse DOB";
                    worksheet.Cells["Z1"].Value = "Marriage Date";
                    worksheet.Cells["AA1"].Value = "Info. Date";
                    worksheet.Cells["AB1"].Value = "Loyality Eff. Date";
                    worksheet.Cells["AC1"].Value = "Value";
                    worksheet.Cells["AD1"].Value = "Point";
                    worksheet.Cells["AE1"].Value = "Previous Value";
                    worksheet.Cells["AF1"].Value = "Previous Point";
                    worksheet.Cells["AG1"].Value = "Member Type";
                    worksheet.Cells["AH1"].Value = "Old Member Card No.";
                    // The AD column. A cell holding 0 is imported as an empty string, because
                    // every "0" in this column is blanked by the import loop.
                    worksheet.Cells["AI1"].Value = "Active/DeActive Card(1/0)";
                    worksheet.Cells["AJ1"].Value = "Credit Limit";
                    worksheet.Cells["AK1"].Value = "GST Reg. Type(REGULAR/COMPOSITE/UNREGISTERED)";
                    worksheet.Cells["AL1"].Value = "Customer Type(RETAIL INVOICE/TAX INVOICE/BILL OF SUPPLY)";
                    worksheet.Cells["AM1"].Value = "State Type(INTRA/INTER)";
                    worksheet.Cells["AN1"].Value = "Default Customer(Y/N)";
                    // Parsed with Convert.ToInt32 on import. An empty cell or 0 both become 0, and
                    // any non-digit text stops the import.
                    worksheet.Cells["AO1"].Value = "Due Days(Digit)";
                    // AP and AQ are converted with Convert.ToBoolean. That accepts only True or
                    // False (in any case), so a value such as 1 or Yes stops the import. Empty or
                    // 0 becomes True.
                    worksheet.Cells["AP1"].Value = "Send SMS(True/False)";
                    worksheet.Cells["AQ1"].Value = "Print Mobile No.(True/False)";
                    worksheet.Cells["AR1"].Value = "Status(Active/InActive)";

                    // A1:AR1 covers exactly the 44 header cells written above. The range object is
                    // disposed when the styling is finished.
                    using (ExcelRange headerCells = worksheet.Cells["A1:AR1"])
                    {
                        headerCells.Style.Font.Bold = true;
                        headerCells.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        headerCells.Style.Fill.BackgroundColor.SetColor(Color.LightGreen);
                        headerCells.Style.Font.Color.SetColor(Color.Black);
                    }
                    

                    // Page header and footer settings only affect printing. They do not touch the
                    // cell contents that import reads.
                    worksheet.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                    // add the page number to the footer plus the total number of pages
                    worksheet.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    // add the sheet name to the footer
                    worksheet.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    // add the file path to the footer
                    worksheet.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

                    // Document properties are metadata only. Neither export nor import reads them.
                    xp.Workbook.Properties.Title = "CustDetail";
                    xp.Workbook.Properties.Author = "IXRORIO";
                    xp.Workbook.Properties.Comments = "This excel sheet for Cutomer";
                    // set some extended property values
                    xp.Workbook.Properties.Company = "TELRONO";
                    // save the new spreadsheet
                    xp.Save();
                    // Reached only after Save has written the file. Any failure before this point
                    // goes to a catch instead.
                    MessageBox.Show("Blank Format created Successfully");
                }
            }

            catch (SqlException ae) { ae.ToString(); }
            catch (Exception e2)
            {
                // Any non-SQL failure ends here, including a Delete or Save that cannot write
                // because the workbook is open in Excel.
                MessageBox.Show("Excel Sheet might be open");
                e2.ToString();
            }

        }
        /// <summary>
        /// Dumps every APOS_Customer row into a copy of BlankFormat.xlsx, saved as Import.xlsx.
        /// BlankFormat.xlsx must already exist in the folder named in the path box.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The column order matches headers A to AR, so the j-th value lands under the j-th
                // header. There is no WHERE clause, so every customer is exported.
                string strQuery = "select Cust_Code,Cust_Source,Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_PhoneNo,Cust_MobileNo,Cust_Route,Cust_EmailId,Cust_Identifier,Cust_TINNO,Cust_AADHAR,Cust_PANNO,Cust_DOBTYPE,Cust_DOB,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_SpouseDOB,Cust_MarriageDate,Cust_InfoDate,Cust_LoyalityEffDate,Value,Point,Previous_Value,PreviousPoint,Member_Type,Old_Card,AD,Cust_Credit,Cust_GRT,Cust_CT,Cust_StateType,DefCust,DueDays,Cust_SMS,Cust_PMBNo,Cust_Status from APOS_Customer";
                da = new SqlDataAdapter(strQuery, con);
                ds = new DataSet();
                // Fill opens con when it is closed and closes it again afterwards, so no explicit
                // Open or Close is needed here.
                da.Fill(ds);

                DirectoryInfo TheFolder = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!TheFolder.Exists)
                {
                    MessageBox.Show("First click on a Blank Format then click on Import");
                }
                // Template workbook. Its header row and CustDetail sheet are copied into the new
                // package.
                FileInfo Existing = new FileInfo(TheFolder.FullName + @"\BlankFormat.xlsx");
                // Output file. Its fixed name means each export overwrites the previous one.
                FileInfo newFile = new FileInfo(TheFolder.FullName + @"\Import.xlsx");
                if (newFile.Exists)
                {
                    // Removes the previous export first, so the template copy is written to a new
                    // file rather than merged into the old one.
                    newFile.Delete();
                    newFile = new FileInfo(TheFolder.FullName + @"\Import.xlsx");

                }
                // Builds the package from the template and saves it to newFile. If
                // BlankFormat.xlsx is missing, this fails, and the catch shows the "create a blank
                // format" message.
                using (ExcelPackage xp = new ExcelPackage(newFile, Existing))
                {
                    // get handle to the existing worksheet
                    ExcelWorksheet worksheet = xp.Workbook.Worksheets[1];

                    // Record i goes to sheet row i + 2, because row 1 holds the headers and EPPlus
                    // cell indexes start at 1. For example, the first record's Cust_Code goes to
                    // A2 and its Cust_Status goes to AR2.
                    for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {
                        for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                        {
                            // Every value is written as text. A DBNull becomes an empty cell, and
                            // dates are turned to text in the current culture's format, the same
                            // culture that Convert.ToDateTime uses when the file is imported
                            // again.
                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();

                            worksheet.Cells[i + 2, j + 1].Value = data;


                        }
                    }
                    // Makes the saved sheet open in normal view instead of page layout.
                    worksheet.View.PageLayoutView = false;
                    xp.Save();
                    MessageBox.Show("Data Exported successfully");

                }
            }
            catch (Exception e1)
            {
                // Every failure gets this one message, including database errors from Fill and a
                // locked Import.xlsx, not only a missing template.
                e1.ToString();
                MessageBox.Show("Please first create a blank format");
            }
        }
        /// <summary>
        /// Returns column stval of the reader as text, or "0" when the value is DBNull. "0" is the
        /// same value the import loop treats as an empty cell.
        /// </summary>
        protected string valid(OleDbDataReader myreader, int stval)
        {
            object val = myreader[stval];

            if (val != DBNull.Value)
            {
                return val.ToString();
            }
            else
                return Convert.ToString(0);
        }

        /// <summary>
        /// Reads the workbook named in the path box and saves each data row of its CustDetail
        /// sheet. Before saving, it replaces "0" or empty cells with per-column defaults.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Makes code-page text encodings available. ExcelDataReader needs them for older
            // binary .xls workbooks. Registering again on later clicks is harmless.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            try
            {
                // The path must point to a file. The default folder path set on Load cannot be
                // opened this way, so that case lands in the catch. FileShare.ReadWrite lets the
                // file be read while Excel still has it open.
                using (var stream = File.Open(txtFILEPATH.Text.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The factory picks the reader from the file's content, so both .xls and .xlsx
                    // files work.
                    using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                    {
                        // UseHeaderRow makes sheet row 1 the column names, so table row 0 is sheet
                        // row 2. This matches where export starts writing.
                        var result = reader.AsDataSet(new ExcelDataSetConfiguration()
                        {
                            ConfigureDataTable = (_) => new ExcelDataTableConfiguration() { UseHeaderRow = true }
                        });

                        // Looks the sheet up by name. A workbook without a CustDetail sheet gives
                        // null here, and the next line then throws inside the try.
                        var table = result.Tables["CustDetail"];

                        // Each row is saved by its own call with no shared transaction, so rows
                        // already written stay written if a later one fails.
                        // A failing row ends the import in the catch below, without the success
                        // message.
                        foreach (DataRow row in table.Rows)
                        {
                            // The key is taken as-is, with no "0" rule. A code of "0" or an empty
                            // code is still looked up and saved under that value.
                            string Cust_Code = row[0]?.ToString();
                            // Empty cells come back as DBNull, whose ToString() is "", so they
                            // pass through as "". Only text that is exactly "0" is replaced. For
                            // example, a Title cell "0" becomes "" and "Mr" stays "Mr".
                            string Cust_Source = row[1]?.ToString() == "0" ? "" : row[1]?.ToString();
                            string Title = row[2]?.ToString() == "0" ? "" : row[2]?.ToString();
                            string Cust_Name = row[3]?.ToString() == "0" ? "" : row[3]?.ToString();
                            string Cust_Address = row[4]?.ToString() == "0" ? "" : row[4]?.ToString();

                            string Cust_Locality = row[5]?.ToString() == "0" ? "" : row[5]?.ToString();
                            string Cust_City = row[6]?.ToString() == "0" ? "" : row[6]?.ToString();
                            string Cust_State = row[7]?.ToString() == "0" ? "" : row[7]?.ToString();
                            string Cust_StateCode = row[8]?.ToString() == "0" ? "" : row[8]?.ToString();
                            string Cust_Country = row[9]?.ToString() == "0" ? "" : row[9]?.ToString();

                            string Cust_PinCode = row[10]?.ToString() == "0" ? "" : row[10]?.ToString();
                            string Cust_PhoneNo = row[11]?.ToString() == "0" ? "" : row[11]?.ToString();
                            string Cust_MobileNo = row[12]?.ToString() == "0" ? "" : row[12]?.ToString();
                            string Cust_Route = row[13]?.ToString() == "0" ? "" : row[13]?.ToString();
                            string Cust_EmailId = row[14]?.ToString() == "0" ? "" : row[14]?.ToString();

                            string Cust_Identifier = row[15]?.ToString() == "0" ? "" : row[15]?.ToString();
                            string Cust_GSTIN = row[16]?.ToString() == "0" ? "" : row[16]?.ToString();
                            string Cust_AADHAR = row[17]?.ToString() == "0" ? "" : row[17]?.ToString();
                            string Cust_PAN = row[18]?.ToString() == "0" ? "" : row[18]?.ToString();
                            // "0" becomes "NO", but an empty cell stays "". Only the DueDays, SMS
                            // and PMBNo columns below also treat empty as a default.
                            string Cust_DOBTYPE = row[19]?.ToString() == "0" ? "NO" : row[19]?.ToString();

                            string Cust_DOB = row[20]?.ToString() == "0" ? "" : row[20]?.ToString();
                            // Defaults apply only to a literal 0. Here "0" becomes "M", while an
                            // empty gender cell stays "".
                            string Cust_Gender = row[21]?.ToString() == "0" ? "M" : row[21]?.ToString();
                            string Cust_MaritalStatus = row[22]?.ToString() == "0" ? "--Select Status--" : row[22]?.ToString();
                            string Cust_SpouseName = row[23]?.ToString() == "0" ? "" : row[23]?.ToString();
                            string Cust_SpouseDOB = row[24]?.ToString() == "0" ? "" : row[24]?.ToString();

                            string Cust_MarriageDate = row[25]?.ToString() == "0" ? "" : row[25]?.ToString();
                            string Cust_InfoDate = row[26]?.ToString() == "0" ? "" : row[26]?.ToString();
                            string Cust_LoyaltyEffDate = row[27]?.ToString() == "0" ? "" : row[27]?.ToString();
                            // "0" maps to "0", so this value is unchanged. An empty cell still
                            // stays "", and both are sent as text.
                            string Cust_Value = row[28]?.ToString() == "0" ? "0" : row[28]?.ToString();
                            string Cust_Point = row[29]?.ToString() == "0" ? "0" : row[29]?.ToString();

                            string Cust_PreviousValue = row[30]?.ToString() == "0" ? "0" : row[30]?.ToString();
                            string Cust_PreviousPoint = row[31]?.ToString() == "0" ? "0" : row[31]?.ToString();
                            // A literal 0 becomes the default member type "SILVER".
                            string Cust_MemberType = row[32]?.ToString() == "0" ? "SILVER" : row[32]?.ToString();
                            string Cust_OldCard = row[33]?.ToString() == "0" ? "" : row[33]?.ToString();
                            string Cust_ADCard = row[34]?.ToString() == "0" ? "" : row[34]?.ToString();

                            string Cust_Credit = row[35]?.ToString() == "0" ? "" : row[35]?.ToString();
                            // Columns AK to AN get fixed defaults for a 0: UNREGISTERED, RETAIL
                            // INVOICE, INTRA and N. Empty cells stay "".
                            string Cust_GRT = row[36]?.ToString() == "0" ? "UNREGISTERED" : row[36]?.ToString();
                            string Cust_CT = row[37]?.ToString() == "0" ? "RETAIL INVOICE" : row[37]?.ToString();
                            string Cust_StateType = row[38]?.ToString() == "0" ? "INTRA" : row[38]?.ToString();
                            string Cust_Def = row[39]?.ToString() == "0" ? "N" : row[39]?.ToString();

                            // Empty or "0" gives "0", because Convert.ToInt32 would throw on "".
                            // For example, "" becomes 0, "15" becomes 15, and "abc" still throws
                            // and ends the import.
                            string Cust_DueDays = string.IsNullOrEmpty(row[40]?.ToString()) || row[40]?.ToString() == "0" ? "0" : row[40]?.ToString();
                            // Empty or "0" gives "True", so the Convert.ToBoolean call later
                            // always receives text. Any text other than True or False, in any
                            // case, makes that conversion throw.
                            string Cust_SMS = string.IsNullOrEmpty(row[41]?.ToString()) || row[41]?.ToString() == "0" ? "True" : row[41]?.ToString();
                            string Cust_PMBNo = string.IsNullOrEmpty(row[42]?.ToString()) || row[42]?.ToString() == "0" ? "True" : row[42]?.ToString();
                            // A literal 0 becomes "Active".
                            string Cust_Status = row[43]?.ToString() == "0" ? "Active" : row[43]?.ToString();

                            // Arguments are passed by position, so their order must match the
                            // parameter list of insertdataintocustomer exactly.
                            insertdataintocustomer(Cust_Code, Cust_Source, Title, Cust_Name, Cust_Address, Cust_Locality, Cust_City, Cust_State, Cust_StateCode, Cust_Country, Cust_PinCode, Cust_PhoneNo , Cust_MobileNo , Cust_Route , Cust_EmailId , Cust_Identifier , Cust_GSTIN , Cust_AADHAR , Cust_PAN , Cust_DOBTYPE , Cust_DOB , Cust_Gender , Cust_MaritalStatus , Cust_SpouseName , Cust_SpouseDOB , Cust_MarriageDate , Cust_InfoDate , Cust_LoyaltyEffDate , Cust_Value , Cust_Point , Cust_PreviousValue , Cust_PreviousPoint , Cust_MemberType , Cust_OldCard , Cust_ADCard , Cust_Credit , Cust_GRT , Cust_CT , Cust_StateType , Cust_Def, Cust_DueDays , Cust_SMS , Cust_PMBNo , Cust_Status );
                        }
                    }
                }

                // Shown only when every row was saved. Otherwise a catch shows the error instead.
                MessageBox.Show("Customer Details Import Successfully");
            }
            catch (DataException A1)
            {
                // The library or data error text is shown first, followed by the general format
                // message.
                MessageBox.Show(A1.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
            catch (Exception e1)
            {
                // Covers an unopenable path, a missing sheet, a date or number that cannot be
                // parsed, and any database error passed on from insertdataintocustomer.
                MessageBox.Show(e1.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
           
        }

        ///imort records
        public void insertdataintocustomer(string Cust_Code, string Cust_Source,string Title,string Cust_Name, string Cust_Address, string Cust_Locality, string Cust_City, string Cust_State, string Cust_StateCode, string Cust_Country, string Cust_PinCode, string Cust_PhoneNo, string Cust_MobileNo, string Cust_Route, string Cust_EmailId, string Cust_Identifier, string Cust_GSTIN, string Cust_AADHAR, string Cust_PAN, string Cust_DOBTYPE, string Cust_DOB, string Cust_Gender, string Cust_MaritalStatus, string Cust_SpouseName, string Cust_SpouseDOB, string Cust_MarriageDate, string Cust_InfoDate, string Cust_LoyaltyEffDate, string Cust_Value, string Cust_Point, string Cust_PreviousValue, string Cust_PreviousPoint, string Cust_MemberType, string Cust_OldCard, string Cust_ADCard, string Cust_Credit, string Cust_GRT, string Cust_CT, string Cust_StateType, string Cust_Def, string Cust_DueDays, string Cust_SMS, string Cust_PMBNo, string Cust_Status)

        {

            // Writes one sheet row: updates the customer with this Cust_Code if one exists,
            // otherwise inserts it. Every exception is passed on to the caller, which shows it and
            // stops the import.
            try
            {

                // Opened only for the existence check and closed again straight after.
                con.Open();
                SqlCommand cmd1 = new SqlCommand("select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code", con);
                // AddWithValue first sets the parameter value to the enum SqlDbType.NVarChar. The
                // .Value assignment on the same line then replaces it, so Cust_Code is the value
                // actually sent.
                cmd1.Parameters.AddWithValue("@Cust_Code", SqlDbType.NVarChar).Value = Cust_Code;

                SqlDataReader dr = cmd1.ExecuteReader();
                Boolean count;
                // True when at least one row has this code. Two existing rows with the same code
                // still count as one match, and the UPDATE then changes both.
                count = (dr != null && dr.HasRows);
                // dr is only needed for HasRows. Closing the connection here frees it for the
                // UPDATE or INSERT that follows.
                con.Close();


                if (count == true)
                {
                    // A new command for each call keeps the previous row's parameters from piling
                    // up on the shared cmd field.
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    // Every column except Cust_Code is overwritten. A blank cell therefore
                    // replaces stored text with "", and a blank date replaces a stored date with
                    // NULL.
                    cmd.CommandText = "update APOS_Customer set Cust_Source=@Cust_Source,Title=@Title,Cust_Name=@Cust_Name,Cust_Address=@Cust_Address,Cust_Locality=@Cust_Locality,Cust_City=@Cust_City,Cust_State=@Cust_State,Cust_StateCode=@Cust_StateCode,Cust_Country=@Cust_Country,Cust_PinCode=@Cust_PinCode,Cust_PhoneNo=@Cust_PhoneNo,Cust_MobileNo=@Cust_MobileNo,Cust_Route=@Cust_Route,Cust_EmailId=@Cust_EmailId,Cust_Identifier=@Cust_Identifier,Cust_TINNO=@Cust_TINNO,Cust_AADHAR=@Cust_AADHAR,Cust_PANNO=@Cust_PANNO,Cust_DOBTYPE=@Cust_DOBTYPE,Cust_DOB=@Cust_DOB,Cust_Gender=@Cust_Gender,Marital_Status=@Marital_Status,Cust_SpouseName=@Cust_SpouseName,Cust_SpouseDOB=@Cust_SpouseDOB,Cust_MarriageDate=@Cust_MarriageDate,Cust_InfoDate=@Cust_InfoDate,Cust_LoyalityEffDate=@Cust_LoyalityEffDate,Value=@Value,Point=@Point,Previous_Value=@Previous_Value,PreviousPoint=@PreviousPoint,Member_Type=@Member_Type,Old_Card=@Old_Card,AD=@AD,Cust_Credit=@Cust_Credit,Cust_GRT=@Cust_GRT,Cust_CT=@Cust_CT,Cust_StateType=@Cust_StateType,DefCust=@DefCust,DueDays=@DueDays,Cust_SMS=@Cust_SMS,Cust_PMBNo=@Cust_PMBNo,Cust_Status=@Cust_Status where Cust_Code=@Cust_Code";
                    cmd.Parameters.Add("@Cust_Code", SqlDbType.NVarChar).Value = Cust_Code;
                    cmd.Parameters.Add("@Cust_Source", SqlDbType.NVarChar).Value = Cust_Source;
                    cmd.Parameters.Add("@Title", SqlDbType.NVarChar).Value = Title;
                    cmd.Parameters.Add("@Cust_Name", SqlDbType.NVarChar).Value = Cust_Name;
                    cmd.Parameters.Add("@Cust_Address", SqlDbType.NVarChar).Value = Cust_Address;
                    cmd.Parameters.Add("@Cust_Locality", SqlDbType.NVarChar).Value = Cust_Locality;
                    cmd.Parameters.Add("@Cust_City", SqlDbType.NVarChar).Value = Cust_City;
                    cmd.Parameters.Add("@Cust_State", SqlDbType.NVarChar).Value = Cust_State;
                    cmd.Parameters.Add("@Cust_StateCode", SqlDbType.NVarChar).Value = Cust_StateCode;

                    cmd.Parameters.Add("@Cust_Country", SqlDbType.NVarChar).Value = Cust_Country;
                    cmd.Parameters.Add("@Cust_PinCode", SqlDbType.NVarChar).Value = Cust_PinCode;
                    cmd.Parameters.Add("@Cust_PhoneNo", SqlDbType.NVarChar).Value = Cust_PhoneNo;
                    cmd.Parameters.Add("@Cust_MobileNo", SqlDbType.NVarChar).Value = Cust_MobileNo;
                    cmd.Parameters.Add("@Cust_Route", SqlDbType.NVarChar).Value = Cust_Route;

                    cmd.Parameters.Add("@Cust_EmailId", SqlDbType.NVarChar).Value = Cust_EmailId;
                    cmd.Parameters.Add("@Cust_Identifier", SqlDbType.NVarChar).Value = Cust_Identifier;
                    cmd.Parameters.Add("@Cust_TINNO", SqlDbType.NVarChar).Value = Cust_GSTIN;
                    cmd.Parameters.Add("@Cust_AADHAR", SqlDbType.NVarChar).Value = Cust_AADHAR;
                    cmd.Parameters.Add("@Cust_PANNO", SqlDbType.NVarChar).Value = Cust_PAN;

                    cmd.Parameters.Add("@Cust_DOBTYPE", SqlDbType.NVarChar).Value = Cust_DOBTYPE;
                    // An empty date string is stored as NULL. Otherwise the text is parsed with
                    // Convert.ToDateTime under the current culture, so "15/08/1990" works with
                    // day-first settings but throws with month-first ones.
                    if (string.IsNullOrEmpty(Cust_DOB))
                    {
                        cmd.Parameters.Add("@Cust_DOB", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        // As with the lookup, the enum passed to AddWithValue is replaced, here by
                        // the parsed DateTime.
                        cmd.Parameters.AddWithValue("@Cust_DOB", SqlDbType.Date).Value = Convert.ToDateTime(Cust_DOB);
                    }
                    cmd.Parameters.Add("@Cust_Gender", SqlDbType.NVarChar).Value = Cust_Gender;
                    cmd.Parameters.Add("@Marital_Status", SqlDbType.NVarChar).Value = Cust_MaritalStatus;
                    cmd.Parameters.Add("@Cust_SpouseName", SqlDbType.NVarChar).Value = Cust_SpouseName;
                    if (string.IsNullOrEmpty(Cust_SpouseDOB))
                    {
                        cmd.Parameters.Add("@Cust_SpouseDOB", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_SpouseDOB", SqlDbType.Date).Value = Convert.ToDateTime(Cust_SpouseDOB);
                    }

                    if (string.IsNullOrEmpty(Cust_MarriageDate))
                    {
                        cmd.Parameters.Add("@Cust_MarriageDate", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_MarriageDate", SqlDbType.Date).Value = Convert.ToDateTime(Cust_MarriageDate);
                    }

                    if (string.IsNullOrEmpty(Cust_InfoDate))
                    {
                        cmd.Parameters.Add("@Cust_InfoDate", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_InfoDate", SqlDbType.Date).Value = Convert.ToDateTime(Cust_InfoDate);
                    }
                    if (string.IsNullOrEmpty(Cust_LoyaltyEffDate))
                    {
                        cmd.Parameters.Add("@Cust_LoyalityEffDate", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", SqlDbType.Date).Value = Convert.ToDateTime(Cust_LoyaltyEffDate);
                    }
                    // Loyalty amounts and points are sent as text, just as they were read from the
                    // sheet.
                    cmd.Parameters.Add("@Value", SqlDbType.NVarChar).Value = Cust_Value;
                    cmd.Parameters.Add("@Point", SqlDbType.NVarChar).Value = Cust_Point;
                    cmd.Parameters.Add("@Previous_Value", SqlDbType.NVarChar).Value = Cust_PreviousValue;
                    cmd.Parameters.Add("@PreviousPoint", SqlDbType.NVarChar).Value = Cust_PreviousPoint;
                    cmd.Parameters.Add("@Member_Type", SqlDbType.NVarChar).Value = Cust_MemberType;
                    cmd.Parameters.Add("@Old_Card", SqlDbType.NVarChar).Value = Cust_OldCard;
                    cmd.Parameters.Add("@AD", SqlDbType.NVarChar).Value = Cust_ADCard;
                    cmd.Parameters.Add("@Cust_Credit", SqlDbType.NVarChar).Value = Cust_Credit;
                    cmd.Parameters.Add("@Cust_GRT", SqlDbType.NVarChar).Value = Cust_GRT;
                    cmd.Parameters.Add("@Cust_CT", SqlDbType.NVarChar).Value = Cust_CT;
                    cmd.Parameters.Add("@Cust_StateType", SqlDbType.NVarChar).Value = Cust_StateType;
                    cmd.Parameters.Add("@DefCust", SqlDbType.NVarChar).Value = Cust_Def;
                    // This cannot receive "" because the caller defaults it to "0". Non-numeric or
                    // overflowing text still throws, for example "99999999999".
                    cmd.Parameters.Add("@DueDays", SqlDbType.Int).Value = Convert.ToInt32(Cust_DueDays);
                    // Convert.ToBoolean accepts only True or False, ignoring case and surrounding
                    // spaces. Anything else throws a FormatException.
                    cmd.Parameters.Add("@Cust_SMS", SqlDbType.Bit).Value = Convert.ToBoolean(Cust_SMS);
                    cmd.Parameters.Add("@Cust_PMBNo", SqlDbType.Bit).Value = Convert.ToBoolean(Cust_PMBNo);
                    cmd.Parameters.Add("@Cust_Status", SqlDbType.NVarChar).Value = Cust_Status;
                    cmd.CommandType = CommandType.Text;
                    // Reopened for the write. con was closed after the lookup.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // Insert branch. It binds the same 44 parameters as the update, with Cust_Code
                    // added as a value instead of used in a WHERE clause.
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    // The column list follows the same order as the export SELECT and the sheet
                    // headers.
                    cmd.CommandText = "insert into APOS_Customer(Cust_Code,Cust_Source,Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_PhoneNo,Cust_MobileNo,Cust_Route,Cust_EmailId,Cust_Identifier,Cust_TINNO,Cust_AADHAR,Cust_PANNO,Cust_DOBTYPE,Cust_DOB,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_SpouseDOB,Cust_MarriageDate,Cust_InfoDate,Cust_LoyalityEffDate,Value,Point,Previous_Value,PreviousPoint,Member_Type,Old_Card,AD,Cust_Credit,Cust_GRT,Cust_CT,Cust_StateType,DefCust,DueDays,Cust_SMS,Cust_PMBNo,Cust_Status)values(@Cust_Code,@Cust_Source,@Title,@Cust_Name,@Cust_Address,@Cust_Locality,@Cust_City,@Cust_State,@Cust_StateCode,@Cust_Country,@Cust_PinCode,@Cust_PhoneNo,@Cust_MobileNo,@Cust_Route,@Cust_EmailId,@Cust_Identifier,@Cust_TINNO,@Cust_AADHAR,@Cust_PANNO,@Cust_DOBTYPE,@Cust_DOB,@Cust_Gender,@Marital_Status,@Cust_SpouseName,@Cust_SpouseDOB,@Cust_MarriageDate,@Cust_InfoDate,@Cust_LoyalityEffDate,@Value,@Point,@Previous_Value,@PreviousPoint,@Member_Type,@Old_Card,@AD,@Cust_Credit,@Cust_GRT,@Cust_CT,@Cust_StateType,@DefCust,@DueDays,@Cust_SMS,@Cust_PMBNo,@Cust_Status)";
                    cmd.Parameters.Add("@Cust_Code", SqlDbType.NVarChar).Value = Cust_Code;
                    cmd.Parameters.Add("@Cust_Source", SqlDbType.NVarChar).Value = Cust_Source;
                    cmd.Parameters.Add("@Title", SqlDbType.NVarChar).Value = Title;
                    cmd.Parameters.Add("@Cust_Name", SqlDbType.NVarChar).Value = Cust_Name;
                    cmd.Parameters.Add("@Cust_Address", SqlDbType.NVarChar).Value = Cust_Address;
                    
                    cmd.Parameters.Add("@Cust_Locality", SqlDbType.NVarChar).Value = Cust_Locality;
                    cmd.Parameters.Add("@Cust_City", SqlDbType.NVarChar).Value = Cust_City;
                    cmd.Parameters.Add("@Cust_State", SqlDbType.NVarChar).Value = Cust_State;
                    cmd.Parameters.Add("@Cust_StateCode", SqlDbType.NVarChar).Value = Cust_StateCode;
                    cmd.Parameters.Add("@Cust_Country", SqlDbType.NVarChar).Value = Cust_Country;
                    
                    cmd.Parameters.Add("@Cust_PinCode", SqlDbType.NVarChar).Value = Cust_PinCode;
                    cmd.Parameters.Add("@Cust_PhoneNo", SqlDbType.NVarChar).Value = Cust_PhoneNo;
                    cmd.Parameters.Add("@Cust_MobileNo", SqlDbType.NVarChar).Value = Cust_MobileNo;
                    cmd.Parameters.Add("@Cust_Route", SqlDbType.NVarChar).Value = Cust_Route;
                    cmd.Parameters.Add("@Cust_EmailId", SqlDbType.NVarChar).Value = Cust_EmailId;
                    
                    cmd.Parameters.Add("@Cust_Identifier", SqlDbType.NVarChar).Value = Cust_Identifier;
                    cmd.Parameters.Add("@Cust_TINNO", SqlDbType.NVarChar).Value = Cust_GSTIN;
                    cmd.Parameters.Add("@Cust_AADHAR", SqlDbType.NVarChar).Value = Cust_AADHAR;
                    cmd.Parameters.Add("@Cust_PANNO", SqlDbType.NVarChar).Value = Cust_PAN;
                    
                    cmd.Parameters.Add("@Cust_DOBTYPE", SqlDbType.NVarChar).Value = Cust_DOBTYPE;
                    // Same date rule as the update branch: empty gives NULL, and anything else
                    // must parse under the current culture.
                    if (string.IsNullOrEmpty(Cust_DOB))
                    {
                        cmd.Parameters.Add("@Cust_DOB", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_DOB", SqlDbType.Date).Value = Convert.ToDateTime(Cust_DOB);
                    }

                    cmd.Parameters.Add("@Cust_Gender", SqlDbType.NVarChar).Value = Cust_Gender;
                    cmd.Parameters.Add("@Marital_Status", SqlDbType.NVarChar).Value = Cust_MaritalStatus;
                    cmd.Parameters.Add("@Cust_SpouseName", SqlDbType.NVarChar).Value = Cust_SpouseName;
                    if (string.IsNullOrEmpty(Cust_SpouseDOB))
                    {
                        cmd.Parameters.Add("@Cust_SpouseDOB", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_SpouseDOB", SqlDbType.Date).Value = Convert.ToDateTime(Cust_SpouseDOB);
                    }

                    if (string.IsNullOrEmpty(Cust_MarriageDate))
                    {
                        cmd.Parameters.Add("@Cust_MarriageDate", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_MarriageDate", SqlDbType.Date).Value = Convert.ToDateTime(Cust_MarriageDate);
                    }

                    if (string.IsNullOrEmpty(Cust_InfoDate))
                    {
                        cmd.Parameters.Add("@Cust_InfoDate", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_InfoDate", SqlDbType.Date).Value = Convert.ToDateTime(Cust_InfoDate);
                    }

                    if (string.IsNullOrEmpty(Cust_LoyaltyEffDate))
                    {
                        cmd.Parameters.Add("@Cust_LoyalityEffDate", System.Data.SqlDbType.Date).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", SqlDbType.Date).Value = Convert.ToDateTime(Cust_LoyaltyEffDate);
                    }
                    cmd.Parameters.Add("@Value", SqlDbType.NVarChar).Value = Cust_Value;
                    cmd.Parameters.Add("@Point", SqlDbType.NVarChar).Value = Cust_Point;
                    cmd.Parameters.Add("@Previous_Value", SqlDbType.NVarChar).Value = Cust_PreviousValue;
                    cmd.Parameters.Add("@PreviousPoint", SqlDbType.NVarChar).Value = Cust_PreviousPoint;
                    cmd.Parameters.Add("@Member_Type", SqlDbType.NVarChar).Value = Cust_MemberType;
                    cmd.Parameters.Add("@Old_Card", SqlDbType.NVarChar).Value = Cust_OldCard;
                    cmd.Parameters.Add("@AD", SqlDbType.NVarChar).Value = Cust_ADCard;
                    cmd.Parameters.Add("@Cust_Credit", SqlDbType.NVarChar).Value = Cust_Credit;
                    cmd.Parameters.Add("@Cust_GRT", SqlDbType.NVarChar).Value = Cust_GRT;
                    cmd.Parameters.Add("@Cust_CT", SqlDbType.NVarChar).Value = Cust_CT;
                    cmd.Parameters.Add("@Cust_StateType", SqlDbType.NVarChar).Value = Cust_StateType;
                    cmd.Parameters.Add("@DefCust", SqlDbType.NVarChar).Value = Cust_Def;
                    // The same numeric and boolean conversions as in the update branch, with the
                    // same exceptions on bad text.
                    cmd.Parameters.Add("@DueDays", SqlDbType.Int).Value = Convert.ToInt32(Cust_DueDays);
                    cmd.Parameters.Add("@Cust_SMS", SqlDbType.Bit).Value = Convert.ToBoolean(Cust_SMS);
                    cmd.Parameters.Add("@Cust_PMBNo", SqlDbType.Bit).Value = Convert.ToBoolean(Cust_PMBNo);
                    cmd.Parameters.Add("@Cust_Status", SqlDbType.NVarChar).Value = Cust_Status;
                    cmd.CommandType = CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // The finally block still runs after this return.
                return;
            }

            catch (SqlException w)
            {
                w.ToString();
                // A bare throw rethrows the exception with its original stack trace. The caller
                // shows its message and stops the loop.
                throw;
            }
            catch (Exception e1)
            {
                e1.ToString();
                throw;
            }
            finally
            {
                // Runs on every path, including when an exception occurs while con is open. This
                // ensures the next row's Open starts from a closed connection. Closing an already
                // closed connection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Puts the full path of the chosen file into the box, which is the form import expects.
        /// Blank format and export would then treat that file path as a folder name.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                txtFILEPATH.Text = theDialog.FileName.ToString();
            }
        }

        /// <summary>
        /// Asks for confirmation before closing. Close() is not stopped by the WndProc filter.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same confirmation as the CLOSE button, for the toolbar icon.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// The form sees Escape before the focused control does, because KeyPreview is enabled for
        /// this form. Other keys are ignored.
        /// </summary>
        private void ImportCustomerDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void ImportCustomerDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The owner must be a Login form, or null, for this cast to succeed when the form
            // closes.
            Login frm = (Login)Owner;
        }
    }
}
