/*
 * Moves menu item records between SQL Server and Excel workbooks from a small WinForms dialog. The
 * blank-format handler uses EPPlus to write a header-only template, BlankFormat.xlsx, with an
 * "Inventory" sheet. The EXPORT handler copies that template to Import.xlsx and fills it from a
 * join of the item master and temp rate tables. The IMPORT handler reads a chosen workbook's
 * "Inventory" sheet with ExcelDataReader and checks each row against lookup tables. It then
 * upserts the row into three tables through insertdataintosql, insertdataintoTemp and
 * insertdataintopurchasemaster, with values it has already prepared in shared fields. Every
 * command runs on one shared SqlConnection that is opened and closed around each statement, and
 * the template must exist before an export can succeed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.IO;
using OfficeOpenXml;
using System.Data.SqlClient;
using ExcelDataReader;

namespace POS
{
    /// <summary>
    /// Dialog form whose click handlers do all the work on the UI thread and report only through
    /// message boxes. The public fields declared below carry state from btnExport_Click into the
    /// three insert methods.
    /// </summary>
    public class ImportExportMenuItems : Form
    {
        /// <summary>
        /// da and cmd are reassigned by every query in the class instead of being created per use,
        /// so each handler overwrites whatever the previous query left in them.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// Single connection shared by every method. Each statement opens it just before executing
        /// and closes it right after, and the insert methods close it again in finally. A method
        /// that returned with it open would make the next Open throw InvalidOperationException.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Rebound to a fresh DataSet by each query; no method reads a DataSet filled by another
        /// method.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// data, i and j are loop scratch for btnImport_Click; as fields they keep the last cell
        /// text and indices after the loop ends.
        /// </summary>
        public string data;
        /// <summary>
        /// Import state shared with the insert methods. firm is set in Load and used as the Firm
        /// key in every read and write. effectfrom, expirydate, ams, searchcustid and assignloc are
        /// set at the start of btnExport_Click, and deflocation and Expire are set per row. The
        /// values persist between clicks, so assignloc keeps an earlier import's value, or null,
        /// when APOS_DefaultLocation returns no row.
        /// </summary>
        public string deflocation, Expire, expirydate, ams, effectfrom, searchcustid, assignloc, firm, idisctype;
        public int i, j;
        /// <summary>
        /// Supplies the connection string that the constructor copies into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Designer container that Dispose releases along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFILEPATH;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;

        public ImportExportMenuItems()
        {
            // CreateConnection has to run before SqlCon is read on the next line, which takes its
            // connection string.
            dlac.CreateConnection();
            // Builds a separate connection from that string and replaces the instance from the
            // field initializer, so opening and closing con here does not touch dlac.SqlCon
            // itself.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Drops the system close command so that the title-bar X, the system menu's Close and
        /// Alt+F4 do nothing. The form closes only through the Close button, the tool strip button
        /// or Escape, and each of these asks for confirmation first.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int WM_SYSCOMMAND = 0x0112;
            int SC_CLOSE = 0xF060;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // Windows uses the low four bits of wParam in WM_SYSCOMMAND internally, so they
                // are masked off before the value is compared with SC_CLOSE.
                int command = m.WParam.ToInt32() & 0xfff0;

                if (command == SC_CLOSE)
                    return;
            }
            // All other messages, including other system commands such as move or minimize, reach
            // the normal handling.
            base.WndProc(ref m);
        }

        private void ImportMenuItems_Load(object sender, EventArgs e)
        {
            // The owner must be a Login form, or the cast throws InvalidCastException. With no
            // owner the cast yields null, and Owner.Text two lines below throws
            // NullReferenceException.
            Login objParent = (Login)this.Owner;
            // Default folder where the blank format and export files are written. Browsing with
            // the "....." button replaces it with a file path.
            txtFILEPATH.Text = @"D:\MenuItems";

            string title = Owner.Text;
            // The lazy group captures the text between the first "->" and the next "-@-". For
            // example, a title "Sales -> Central Store -@- Admin" gives "Central Store" after
            // Trim. With no match, Groups[1].Value is "", and every later write uses an empty
            // Firm.
            string pattern = @"->(.*?)-@-";
            Match a = Regex.Match(title, pattern);
            firm = a.Groups[1].Value.Trim();
        }
        /// <summary>
        /// Wired to the button captioned EXPORT. It writes the current items into a copy of the
        /// blank template.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The inner join keeps only items that have a temp rate row with the same
                // Item_Code and POS_Code. An item with several matching rate rows, one per
                // location for example, appears once per match. The order of this select list sets
                // the order of the spreadsheet columns.
                string datasql = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Short_Code,APOS_Item_Master.Alias_Name,APOS_Item_Master.Item_Category,APOS_Item_Master.Item_Group,APOS_Item_Master.Brand,APOS_Item_Master.Size,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.MRP,APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Purchase_Tax,APOS_Item_Master.Opening_Balance,APOS_TempRate.Rate_F,APOS_TempRate.Rate_S,APOS_TempRate.Rate_T,APOS_Item_Master.Tax,APOS_Item_Master.POS_Code from APOS_Item_Master INNER JOIN APOS_TempRate on APOS_Item_Master.Item_Code=APOS_TempRate.Item_Code and APOS_Item_Master.POS_Code=APOS_TempRate.POS_Code";
                da = new SqlDataAdapter(datasql, con);
                ds = new DataSet();
                // Fill opens and closes con by itself because the connection is closed at this
                // point.
                da.Fill(ds);


                // The text box is treated as a folder. After a browse it holds a file path, which
                // is then used as a folder name.
                DirectoryInfo dir = new DirectoryInfo(txtFILEPATH.Text.Trim());
                // The message does not end the method. The template path is still built, and
                // opening a missing template later lands in the catch, which shows its own
                // message.
                if (!dir.Exists)
                {
                    MessageBox.Show("First click on a Blank Format then click on Import");
                }
                // Template produced by btnBlank_Click in the same folder.
                FileInfo newfile = new FileInfo(dir.FullName + @"\BlankFormat.xlsx");
                FileInfo importfile = new FileInfo(dir.FullName + @"\Import.xlsx");

                // Any earlier export is removed, so the output holds only the template plus this
                // run's rows.
                if (importfile.Exists)
                {
                    importfile.Delete();
                    // A fresh FileInfo is used so that no state cached before the delete carries
                    // into the package constructor.
                    importfile = new FileInfo(dir.FullName + @"\Import.xlsx");
                }

                // Creates a package for Import.xlsx seeded with the template's content. Nothing
                // reaches the disk until Save.
                using (ExcelPackage package = new ExcelPackage(importfile, newfile))
                {
                    ExcelWorksheet worksheet1 = package.Workbook.Worksheets[1];
                    // Record i goes to sheet row i + 2 because row 1 holds the template headers
                    // and EPPlus cells are 1-based. Field j goes to column j + 1. For example, the
                    // first record's Short_Code, query field 2, lands in Cells[2, 3], which is C2.
                    for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {
                        for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                        {
                            // Every value is stored as text. DBNull becomes "", and numbers lose
                            // their numeric type in the sheet. Cells are filled by query position,
                            // and the header row is left as the template has it.
                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                            worksheet1.Cells[i + 2, j + 1].Value = data;
                        }
                    }
                    // Turns page layout view off so the workbook opens in the normal grid view.
                    worksheet1.View.PageLayoutView = false;
                    package.Save();
                    MessageBox.Show("Data Exported successfully");
                }
            }
            catch (Exception ex1)
            {
                // Every exception, whether a SQL error, a locked file or a missing template, ends
                // in the same message, and the ToString result is discarded.
                ex1.ToString();
                MessageBox.Show("Please first create a blank format");
            }
        }
        //Create Blank Format
        private void btnBlank_Click(object sender, EventArgs e)
        {
            try
            {
                string datasql = "select * from APOS_Item_Master";
                da = new SqlDataAdapter(datasql, con);
                ds = new DataSet();
                // If this query fails, the SqlException catch below swallows it without a message,
                // and no file is created.
                da.Fill(ds);

                // CreateDirectory creates any missing parent folders and does nothing when the
                // folder already exists. If it cannot create the folder, it throws into the
                // general catch.
                System.IO.Directory.CreateDirectory(txtFILEPATH.Text.Trim());
                DirectoryInfo dir = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!dir.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }
                FileInfo newfile = new FileInfo(dir.FullName + @"\BlankFormat.xlsx");

                // The old template is deleted so EPPlus starts a new, empty workbook. If the file
                // is open in Excel, Delete throws IOException, and the general catch shows the
                // "might be open" message.
                if (newfile.Exists)
                {
                    newfile.Delete();
                    newfile = new FileInfo(dir.FullName + @"\BlankFormat.xlsx");
                }

                using (ExcelPackage package = new ExcelPackage(newfile))
                {
                    // btnExport_Click looks up this sheet name in the imported workbook, so a
                    // template renamed here would no longer import.
                    ExcelWorksheet worksheet1 = package.Workbook.Worksheets.Add("Inventory");
                    // Twenty headers go in row 1. The export writes its 19 query fields under them
                    // by position, and the import reads 21 fields by index, so a change to the
                    // layout has to be matched in all three places.
                    worksheet1.Cells[1, 1].Value = "Item Code";
                    worksheet1.Cells[1, 2].Value = "Item Description";
                    worksheet1.Cells[1, 3].Value = "Short Code";
                    worksheet1.Cells[1, 4].Value = "Alias Name";
                    worksheet1.Cells[1, 5].Value = "Item Category";
                    worksheet1.Cells[1, 6].Value = "Item Group";
                    worksheet1.Cells[1, 7].Value = "Brand";
                    worksheet1.Cells[1, 8].Value = "UOM";
                    worksheet1.Cells[1, 9].Value = "HSN";
                    worksheet1.Cells[1, 10].Value = "BarCode";
                    worksheet1.Cells[1, 11].Value = "MRP";
                    worksheet1.Cells[1, 12].Value = "Purchase Rate";
                    worksheet1.Cells[1, 13].Value = "Purchase Tax";
                    worksheet1.Cells[1, 14].Value = "Opening Balance";
                    worksheet1.Cells[1, 15].Value = "Free Qty";
                    worksheet1.Cells[1, 16].Value = "First Rate";
                    worksheet1.Cells[1, 17].Value = "Second Rate";
                    worksheet1.Cells[1, 18].Value = "Third Rate";
                    worksheet1.Cells[1, 19].Value = "Tax";
                    worksheet1.Cells[1, 20].Value = "POS Code";

                    // A1:T1 covers exactly the 20 header cells, and the using block disposes the
                    // range object once its style is set.
                    using (ExcelRange col = worksheet1.Cells[1, 1, 1, 20]) //[row,col]
                    {
                        col.Style.Font.Bold = true;
                        col.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        col.Style.Fill.BackgroundColor.SetColor(Color.Azure);
                        col.Style.Font.Color.SetColor(Color.Black);
                    }
                    //Add the headers
                    worksheet1.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                    //Add the page number to the bottom right corner
                    worksheet1.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    //Add the sheet name to the bottom center
                    worksheet1.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    // Add the file path to the bottom left corner
                    worksheet1.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

                    //doc properties
                    package.Workbook.Properties.Title = "Inventory";
                    package.Workbook.Properties.Author = "Example Author";
                    package.Workbook.Properties.Comments = "This excel sheet for Menu Items";
                    package.Workbook.Properties.Company = "Example Company";
                    //save the new spreadsheet
                    package.Save();
                    MessageBox.Show("Blank Format created Successfully");
                }
            }
            catch (SqlException ex1)
            {
                // SQL failures are discarded silently; the user sees no message.
                ex1.ToString();

            }
            catch (Exception excep)
            {
                // Any non-SQL failure is reported as "Excel Sheet might be open", whatever its
                // real cause.
                MessageBox.Show("Excel Sheet might be open");
                excep.ToString();

            }
        }
        /// <summary>
        /// After confirmation, the form is closed and the path is cleared; the FormClosed handler
        /// clears it as well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
                txtFILEPATH.Text = "";
            }
        }

        /// <summary>
        /// The chosen file path replaces the folder in the text box. The import then opens that
        /// file directly, while the export and blank format handlers would treat it as a folder
        /// name.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofg = new OpenFileDialog();
            if (ofg.ShowDialog() == DialogResult.OK)
            {
                txtFILEPATH.Text = ofg.FileName.ToString();
            }
        }

        /// <summary>
        /// Wired to the button captioned IMPORT. It reads a workbook, checks it row by row and
        /// saves each row to three tables.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // ExcelDataReader needs the legacy code page encodings to read binary .xls files on
            // .NET Core and later, so they are registered before CreateReader runs.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            try
            {

                String selectedattrib = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise'";
                da = new SqlDataAdapter(selectedattrib, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                // A missing attribute row counts as "False". The comparison further down is exact,
                // so only the literal text "False" keeps the expiry equal to the effective date.
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    searchcustid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else { searchcustid = "False"; }

                //effect from
                string title = Owner.Text;

                // Takes the first digits/digits/digits group in the owner's title. effectfrom
                // keeps it as text, and it becomes a date only when an insert binds it to a
                // DateTime parameter.
                Regex pattern = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match a = pattern.Match(title);
                effectfrom = a.ToString();
                if (searchcustid == "False")
                {
                    expirydate = a.ToString();
                }
                else { expirydate = DateTime.Parse(a.ToString()).AddMonths(2).ToString(); }

                //get default location
                String getlocation = "select Location from APOS_DefaultLocation";
                da = new SqlDataAdapter(getlocation, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                // Only the first row's Location is used. With no rows, assignloc keeps whatever it
                // held before.
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                //Attributes
                String selectedItembarcode = "select Active from APOS_Attributes where Attributes='Item Code as BarCode'";
                da = new SqlDataAdapter(selectedItembarcode, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                // ams decides below whether a barcode cell of "0" falls back to the item code.
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    ams = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    ams = "False";
                }
                //open your excel sheet where data inserted and insert data from sheet to SQL server
                string Item_Code = "", Description = "", Short_Code = "", Alias_Name = "", Item_Category = "",
                    Item_Group = "", Brand = "", UOM = "", MRP = "", EANCode = "", BarCode = "",
                    BarCode_Print = "", Purchase_Cost = "", Opening_Balance = "", Tax = "",
                    Purchase_Tax = "", QOH = "", Free_Qty = "", FQOH = "", hsn = "", ReOrder_Qty = "",
                    ReOrder_Level = "", Minimum_Level = "", Maximum_Level = "", Rate_F = "", Rate_S = "", Rate_T = "",
                    Tax_Type = "", POS_Code = "", Active = "";

                // Fixed discount type that every row's purchase master record receives.
                idisctype = "P - Percentage";

                //used exceldatareader datatable
                using (var stream = File.Open(txtFILEPATH.Text.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Auto-detect format, supports:
                    //  - Binary Excel files (2.0-2003 format; *.xls)
                    //  - OpenXml Excel files (2007 format; *.xlsx)
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // Use the AsDataSet extension method
                        var result = reader.AsDataSet(new ExcelDataSetConfiguration()
                        {
                            ConfigureDataTable = _ => new ExcelDataTableConfiguration()
                            {
                                UseHeaderRow = true
                            }
                        });
                        // UseHeaderRow turns the first sheet row into column names, so Rows starts
                        // at the first data row. Fields are then read by index, so only column
                        // position matters, not the header text. If no sheet is named "Inventory",
                        // the lookup returns null and the loop throws. A sheet with fewer than 21
                        // columns throws IndexOutOfRangeException at the first missing index. Both
                        // cases reach the general catch.
                        foreach (DataRow row in result.Tables["Inventory"].Rows)
                        {
                            // Expected layout by index: 0 item code, 1 description, 2 short code,
                            // 3 alias, 4 category, 5 group, 6 brand, 7 UOM, 8 HSN, 9 barcode, 10
                            // EAN, 11 MRP, 12 purchase cost, 13 purchase tax, 14 opening balance,
                            // 15 free quantity, 16 to 18 first, second and third rate, 19 tax, 20
                            // POS code.
                            Item_Code = row[0].ToString();
                            Description = row[1].ToString();

                            Short_Code = row[2].ToString();
                            // Numeric cells come back as double and empty cells as DBNull, which
                            // prints as "". A cell holding 0 therefore reads "0", and for optional
                            // text fields that value is treated as blank. Both branches leave any
                            // other value unchanged.
                            if (Short_Code == "0")
                                Short_Code = "";
                            else
                                Short_Code = row[2].ToString();

                            Alias_Name = row[3].ToString();
                            if (Alias_Name == "0")
                                Alias_Name = "";
                            else
                                Alias_Name = row[3].ToString();

                            Item_Category = row[4].ToString();
                            Item_Group = row[5].ToString();

                            Brand = row[6].ToString();
                            if (Brand == "0")
                                Brand = "";
                            else
                                Brand = row[6].ToString();

                            UOM = row[7].ToString();
                            if (UOM == "0")
                                UOM = "";
                            else
                                UOM = row[7].ToString();

                            hsn = row[8].ToString();
                            if (hsn == "0")
                                hsn = "";
                            else
                                hsn = row[8].ToString();

                            BarCode = row[9].ToString();
                            // With the attribute on, a barcode of "0" falls back to the item code.
                            // For example, item "1001" with barcode 0 gets BarCode "1001" and
                            // BarCode_Print "*1001*". An empty cell is not "0", so it stays "" and
                            // its print form becomes "**".
                            if (ams == "True")
                            {
                                if (BarCode == "0")
                                    BarCode = row[0].ToString();
                                else
                                    BarCode = row[9].ToString();

                                // Adding the char '*' to a string produces a string, so the
                                // barcode ends up framed by asterisks.
                                BarCode_Print = '*' + BarCode + '*';
                            }
                            else
                            {
                                // With the attribute off, "0" clears both barcode fields, and any
                                // other value, including "", is wrapped in asterisks.
                                if (BarCode == "0")
                                {
                                    BarCode = "";
                                    BarCode_Print = "";
                                }
                                else
                                {
                                    BarCode = row[9].ToString();
                                    BarCode_Print = '*' + BarCode + '*';
                                }
                            }
                            EANCode = row[10].ToString();
                            if (EANCode == "0")
                                EANCode = "";
                            else
                                EANCode = row[10].ToString();

                            MRP = row[11].ToString();
                            Purchase_Cost = row[12].ToString();
                            Purchase_Tax = row[13].ToString();
                            if (Purchase_Tax == "0")
                                Purchase_Tax = "";
                            else
                                Purchase_Tax = row[13].ToString();
                            // Tax type is derived from the purchase tax after its "0" check. "0"
                            // or empty gives "", exactly "NT" gives "NT-NonTaxable", and anything
                            // else, such as "5" or "nt", gives "T-Taxable".
                            if (Purchase_Tax == "")
                            {
                                Tax_Type = "";
                            }
                            else if (Purchase_Tax == "NT")
                            {
                                Tax_Type = "NT-NonTaxable";
                            }
                            else
                            {
                                Tax_Type = "T-Taxable";
                            }

                            // Quantity and rate fields are kept as text without the "0" check. An
                            // empty opening balance or free quantity stays "", and
                            // insertdataintopurchasemaster later converts those two values to
                            // numbers.
                            Opening_Balance = row[14].ToString();
                            Free_Qty = row[15].ToString();
                            // Rate_F is also stored as the item master's Rate. Rate_S and Rate_T
                            // go only to the temp rate table.
                            Rate_F = row[16].ToString();
                            Rate_S = row[17].ToString();
                            Rate_T = row[18].ToString();

                            Tax = row[19].ToString();
                            if (Tax == "0")
                                Tax = "";
                            else
                                Tax = row[19].ToString();

                            // A POS code of "0" is blanked here, and the blank check further down
                            // then rejects it.
                            POS_Code = row[20].ToString();
                            if (POS_Code == "0")
                                POS_Code = "";
                            else
                                POS_Code = row[20].ToString();

                            // New items start with zero stock and reorder figures.
                            // insertdataintosql stores these only when it inserts, never when it
                            // updates.
                            QOH = "0"; FQOH = "0"; ReOrder_Qty = "0"; ReOrder_Level = "0"; Minimum_Level = "0"; Maximum_Level = "0";

                            Active = "Y";
                            // Expire is a field, so it is overwritten on every row before the
                            // writes read it.
                            Expire = "N";

                            // Each lookup opens con, reads only HasRows, which is known once
                            // ExecuteReader returns, and closes con before the next lookup opens
                            // it again.
                            con.Open();
                            String Item_Group_Check = "select GroupCode from APOS_Group_Master where GroupCode=@GroupCode";
                            cmd = new SqlCommand(Item_Group_Check, con);
                            // Exact match of the group code through a parameter, so the cell text
                            // is never spliced into the SQL.
                            cmd.Parameters.AddWithValue("@GroupCode", Item_Group);
                            SqlDataReader myred1 = cmd.ExecuteReader();
                            bool Category_code1;
                            if (myred1 != null)
                            {
                                Category_code1 = myred1.HasRows;
                            }
                            else
                            {
                                Category_code1 = false;
                            }
                            con.Close();

                            con.Open();
                            String Category_Check = "select Item_Description from APOS_Item_Category_Master where Item_Description=@Item_Description";
                            cmd = new SqlCommand(Category_Check, con);
                            cmd.Parameters.AddWithValue("@Item_Description", Item_Category);
                            SqlDataReader myred10 = cmd.ExecuteReader();
                            bool Category_code3;
                            if (myred10 != null)
                            {
                                Category_code3 = myred10.HasRows;
                            }
                            else
                            {
                                Category_code3 = false;
                            }

                            con.Close();

                            con.Open();
                            bool Category_code = false;

                            // An empty tax code passes. A non-empty one must match a
                            // Tax_Structure_Code in APOS_Tax_Structure.
                            if (Tax == "")
                            {
                                Category_code = true;
                            }
                            else
                            {
                                String Tax_Check_qry = "select Tax_Code from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                cmd = new SqlCommand(Tax_Check_qry, con);
                                cmd.Parameters.AddWithValue("@Tax_Structure_Code", Tax);
                                SqlDataReader myred3 = cmd.ExecuteReader();
                                if (myred3 != null)
                                {
                                    Category_code = myred3.HasRows;
                                }
                                else
                                {
                                    Category_code = false;
                                }
                            }

                            con.Close();

                            con.Open();
                            bool Category_code5;
                            // An empty UOM passes. Otherwise it must exist as a UOM_Code in
                            // AUTO_UOM.
                            if (UOM != "")
                            {
                                String UOM_Check = "select UOM_Code from AUTO_UOM where UOM_Code=@UOM_Code";
                                cmd = new SqlCommand(UOM_Check, con);
                                cmd.Parameters.AddWithValue("@UOM_Code", UOM);
                                SqlDataReader myred7 = cmd.ExecuteReader();
                                if (myred7 != null)
                                {
                                    Category_code5 = myred7.HasRows;
                                }
                                else
                                {
                                    Category_code5 = false;
                                }
                            }
                            else
                            {
                                Category_code5 = true;
                            }

                            con.Close();

                            con.Open();

                            bool Category_code6;
                            // Brands are matched on their description text, not on a code. An
                            // empty brand passes.
                            if (Brand != "")
                            {
                                String Brand_Check = "select Brand_Description from APOS_Brand where Brand_Description=@Brand";
                                cmd = new SqlCommand(Brand_Check, con);
                                cmd.Parameters.AddWithValue("@Brand", Brand);
                                SqlDataReader myred8 = cmd.ExecuteReader();
                                if (myred8 != null)
                                {
                                    Category_code6 = myred8.HasRows;
                                }
                                else
                                {
                                    Category_code6 = false;
                                }
                            }
                            else
                            {
                                Category_code6 = true;
                            }
                            con.Close();


                            // The first failed check shows its message and returns from the whole
                            // handler. Rows before this one are already saved and stay saved,
                            // later rows are never read, and the success message is not shown. The
                            // using blocks still close the file and the reader.
                            if (!Category_code)
                            {
                                MessageBox.Show("Tax Code " + Tax + " not Found please create Tax Code");
                                return;
                            }
                            if (!Category_code5)
                            {
                                MessageBox.Show("UOM Code " + UOM + " not Found please create UOM Code");
                                return;
                            }
                            if (!Category_code6)
                            {
                                MessageBox.Show("Brand " + Brand + " not Found please create Brand");
                                return;
                            }

                            // The POS code is required because every one of the three writes is
                            // keyed or filtered by it.
                            if (POS_Code == "")
                            {
                                MessageBox.Show("POS Code can't Blank");
                                return;
                            }


                            //Get Location Assign
                            String getlocassign = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                            // The location comes from the POS code's assignment when one exists,
                            // otherwise from the default location. Fill opens and closes con by
                            // itself here.
                            da = new SqlDataAdapter(getlocassign, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", POS_Code);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                deflocation = ds.Tables[0].Rows[0]["Location"].ToString();
                            }
                            else
                            {
                                deflocation = assignloc;
                            }

                            // The three writes run in this order. Each one catches its own
                            // exceptions, shows them and returns normally, so a failed write
                            // neither skips the other two nor stops the loop, and the final
                            // success message still appears.
                            insertdataintosql(Item_Code, Description, Short_Code, Alias_Name, Item_Category, Item_Group, Brand, UOM, MRP, EANCode, BarCode, BarCode_Print, Purchase_Cost, Opening_Balance, Rate_F, Tax, Purchase_Tax, QOH, Free_Qty, FQOH, hsn, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, Tax_Type, POS_Code, Expire, effectfrom, expirydate, Active);
                            insertdataintoTemp(Item_Code, Description, MRP, Rate_F, Rate_S, Rate_T, Opening_Balance, Free_Qty, Purchase_Cost, expirydate, POS_Code, deflocation);
                            insertdataintopurchasemaster(Item_Code, Description, Short_Code, UOM, BarCode, BarCode_Print, Item_Category, Item_Group, hsn, Tax, Purchase_Cost, Opening_Balance, QOH, Free_Qty, FQOH, Expire, expirydate, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, MRP, idisctype, deflocation);

                        }
                    }
                }
                // Reached only when every row has passed the checks above.
                MessageBox.Show("Menu Items Import Successfully");
            }
            catch (DataException dex)
            {
                // Shows the full exception text, then its message, then a generic note, as three
                // separate boxes.
                MessageBox.Show(dex.ToString());
                MessageBox.Show(dex.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
        }
        /// <summary>
        /// Returns a column's text from an OleDb reader, or "0" when the field is DBNull, which
        /// matches the import's rule that "0" means blank. An index outside the row throws.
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

        //temp rate 
        public void insertdataintoTemp(string Item_Code, string Description, string MRP, string Rate_F, string Rate_S, string Rate_T, string Opening_Balance, string Free_Qty, string Purchase_Cost, string expirydate, string POS_Code, string Location)
        {
            // Upsert keyed on Item_Code, POS_Code, Location and Firm. The existence check and the
            // write are separate commands, each run on its own open and close of con.
            try
            {
                con.Open();
                cmd = new SqlCommand("select Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                // The SqlDbType passed to AddWithValue only becomes the parameter's first value.
                // The .Value assignment replaces it, and the parameter type is then inferred from
                // the string.
                cmd.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = Location;
                cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                SqlDataReader myred = cmd.ExecuteReader();
                bool Itm_CodeFound;
                if (myred != null)
                {
                    Itm_CodeFound = myred.HasRows;
                }
                else
                {
                    Itm_CodeFound = false;
                }
                con.Close();
                if (Itm_CodeFound)
                {
                    // An update leaves the key columns as they are and resets QOH to the imported
                    // opening balance, replacing whatever stock figure the row held. Here
                    // Expiry_Date is bound as NVarChar.
                    SqlCommand UpdateData = new SqlCommand("update APOS_TempRate set Item_Description=@Item_Description,MRP=@MRP,Rate_F=@Rate_F,Rate_S=@Rate_S,Rate_T=@Rate_T,Opn_Bal=@Opn_Bal, QOH=@QOH,Free_Qty=@Free_Qty,Expiry_Date=@Expiry_Date,Pur_Cost=@Pur_Cost where Item_Code=@Item_Code  and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                    UpdateData.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description;
                    UpdateData.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    UpdateData.Parameters.Add("@Rate_F", SqlDbType.NVarChar).Value = Rate_F;
                    UpdateData.Parameters.Add("@Rate_S", SqlDbType.NVarChar).Value = Rate_S;
                    UpdateData.Parameters.Add("@Rate_T", SqlDbType.NVarChar).Value = Rate_T;
                    UpdateData.Parameters.Add("@Opn_Bal", SqlDbType.NVarChar).Value = Opening_Balance;
                    // QOH takes Opening_Balance, so after an import the quantity on hand equals
                    // the sheet's opening balance.
                    UpdateData.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    UpdateData.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    UpdateData.Parameters.Add("@Expiry_Date", SqlDbType.NVarChar).Value = expirydate;
                    UpdateData.Parameters.Add("@Pur_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    UpdateData.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    UpdateData.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    UpdateData.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location ?? "";
                    UpdateData.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    con.Open();
                    UpdateData.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@POS_Code,@Location,@Firm)";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description;
                    cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@Rate_F", SqlDbType.NVarChar).Value = Rate_F;
                    cmd.Parameters.Add("@Rate_S", SqlDbType.NVarChar).Value = Rate_S;
                    cmd.Parameters.Add("@Rate_T", SqlDbType.NVarChar).Value = Rate_T;
                    cmd.Parameters.Add("@Opn_Bal", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    // The expiry text is bound to a DateTime parameter and converted when the
                    // command runs. Text that cannot be converted throws, the catch shows it, and
                    // no temp rate row is inserted.
                    cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@Pur_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    cmd.CommandType = CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                return;
            }
            catch (SqlException excep)
            {
                // The error is shown, and the method returns normally so that btnExport_Click
                // carries on with its other writes.
                MessageBox.Show(excep.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                // Closes con even when an exception falls between an Open and its Close; closing
                // an already closed connection does nothing.
                con.Close();
            }
        }

        //Save data in APOS_Item_Master table
        public void insertdataintosql(string Item_Code, string Description, string Short_Code, string Alias_Name, string Item_Category,
            string Item_Group, string Brand, string UOM, string MRP, string EANCode, string BarCode, string BarCode_Print, string Purchase_Cost, 
            string Opening_Balance, string Rate, string Tax, string Purchase_Tax, string QOH, string Free_Qty, string FQOH, string hsn, string ReOrder_Qty, string ReOrder_Level, string Minimum_Level, string Maximum_Level, string Tax_Type, string POS_Code,
            string Expire, string effectfrom, string expirydate, string Active)
        {
            try
            {
                // Upsert into the item master, keyed on Item_Code, POS_Code and Firm, with the
                // same check-then-write sequence as insertdataintoTemp.
                con.Open();
                cmd = new SqlCommand("select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                cmd.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                SqlDataReader myred = cmd.ExecuteReader();
                bool Itm_CodeFound;
                if (myred != null)
                {
                    Itm_CodeFound = myred.HasRows;
                }
                else
                {
                    Itm_CodeFound = false;
                }
                con.Close();
                if (Itm_CodeFound)
                {
                    // An update refreshes the description, codes, category, group, brand, UOM,
                    // prices, tax fields and HSN. It leaves EANCode, the stock and reorder
                    // figures, Expire, the effective and expiry dates and Active as they were when
                    // the row was inserted. POS_Code is set to the same value it is matched on.
                    SqlCommand UpdateData = new SqlCommand("update APOS_Item_Master set Description=@Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Item_Group=@Item_Group,Brand=@Brand,UOM=@UOM,MRP=@MRP,BarCode=@BarCode, BarCode_Print=@BarCode_Print, Purchase_Cost=@Purchase_Cost,Opening_Balance=@Opening_Balance,Rate=@Rate,Purchase_Tax=@Purchase_Tax,Tax=@Tax,Tax_Type=@Tax_Type,POS_Code=@POS_Code,HSN=@HSN where Item_Code=@Item_Code  and POS_Code=@POS_Code and Firm=@Firm", con);
                    UpdateData.Parameters.Add("@Description", SqlDbType.NVarChar).Value = Description;
                    UpdateData.Parameters.Add("@Short_Code", SqlDbType.NVarChar).Value = Short_Code;
                    UpdateData.Parameters.Add("@Alias_Name", SqlDbType.NVarChar).Value = Alias_Name;
                    UpdateData.Parameters.Add("@Item_Category", SqlDbType.NVarChar).Value = Item_Category;
                    UpdateData.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group;
                    UpdateData.Parameters.Add("@Brand", SqlDbType.NVarChar).Value = Brand;
                    UpdateData.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    UpdateData.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    UpdateData.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    UpdateData.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    UpdateData.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    UpdateData.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    UpdateData.Parameters.Add("@Rate", SqlDbType.NVarChar).Value = Rate;
                    UpdateData.Parameters.Add("@Purchase_Tax", SqlDbType.NVarChar).Value = Purchase_Tax;
                    UpdateData.Parameters.Add("@Tax", SqlDbType.NVarChar).Value = Tax;
                    UpdateData.Parameters.Add("@Tax_Type", SqlDbType.NVarChar).Value = Tax_Type;
                    UpdateData.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    UpdateData.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    UpdateData.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    UpdateData.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    con.Open();
                    UpdateData.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    // An insert fills all 32 columns, including the zeroed stock figures, Expire
                    // "N", Active "Y" and the Firm taken from the owner's title.
                    cmd.CommandText = "insert into APOS_Item_Master(Item_Code,Description,Short_Code,Alias_Name,Item_Category,Item_Group,Brand,UOM,MRP,EANCode,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,Rate,Purchase_Tax,Tax,QOH,Free_Qty,FQOH,HSN,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Tax_Type,POS_Code,Expire,Effect_From,Expiry_Date,Active,Firm)values(@Item_Code,@Description,@Short_Code,@Alias_Name,@Item_Category,@Item_Group,@Brand,@UOM,@MRP,@EANCode,@BarCode,@BarCode_Print,@Purchase_Cost,@Opening_Balance,@Rate,@Purchase_Tax,@Tax,@QOH,@Free_Qty,@FQOH,@HSN,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Tax_Type,@POS_Code,@Expire,@Effect_From,@Expiry_Date,@Active,@Firm)";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Description", SqlDbType.NVarChar).Value = Description;
                    cmd.Parameters.Add("@Short_Code", SqlDbType.NVarChar).Value = Short_Code;
                    cmd.Parameters.Add("@Alias_Name", SqlDbType.NVarChar).Value = Alias_Name;
                    cmd.Parameters.Add("@Item_Category", SqlDbType.NVarChar).Value = Item_Category;
                    cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group;
                    cmd.Parameters.Add("@Brand", SqlDbType.NVarChar).Value = Brand;
                    cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@EANCode", SqlDbType.NVarChar).Value = EANCode;
                    cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Rate", SqlDbType.NVarChar).Value = Rate;
                    cmd.Parameters.Add("@Purchase_Tax", SqlDbType.NVarChar).Value = Purchase_Tax;
                    cmd.Parameters.Add("@Tax", SqlDbType.NVarChar).Value = Tax;
                    cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = QOH;
                    cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    cmd.Parameters.Add("@FQOH", SqlDbType.NVarChar).Value = FQOH;
                    cmd.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@ReOrder_Qty", SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@Tax_Type", SqlDbType.NVarChar).Value = Tax_Type;
                    cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Expire", SqlDbType.NVarChar).Value = Expire;
                    // Both date parameters are DateTime bound from text, so an effective date or
                    // expiry that cannot be converted makes the insert throw into the catch below.
                    cmd.Parameters.Add("@Effect_From", SqlDbType.DateTime).Value = effectfrom;
                    cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@Active", SqlDbType.NVarChar).Value = Active;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    cmd.CommandType = CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                return;
            }
            catch (SqlException excep)
            {
                // As in insertdataintoTemp, failures are shown, and the method returns so that the
                // caller continues.
                MessageBox.Show(excep.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }


        //Save data in APOS_PurchaseMaster table
        public void insertdataintopurchasemaster(string Item_Code, string Description, string Short_Code, string UOM, string BarCode, string BarCode_Print, 
            string Item_Category, string Item_Group, string hsn, string Tax, string Purchase_Cost, string Opening_Balance, string QOH, string Free_Qty, 
            string FQOH, string Expire, string expirydate, string ReOrder_Qty, string ReOrder_Level, string Minimum_Level, string Maximum_Level, string MRP,
            string idisctype, string deflocation)
        {
            try
            {
                // Keyed on Item_Code, Location and Firm, without POS_Code. Two sheet rows with the
                // same item code and different POS codes that map to the same location therefore
                // share one record, and the second row updates it.
                con.Open();
                cmd = new SqlCommand("select Item_Code,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                cmd.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = deflocation;
                cmd.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                SqlDataReader myred = cmd.ExecuteReader();
                bool Itm_CodeFound;
                if (myred != null)
                {
                    Itm_CodeFound = myred.HasRows;
                }
                else
                {
                    Itm_CodeFound = false;
                }
                con.Close();


                if (Itm_CodeFound)
                {
                    // An update changes descriptive fields, opening balance and discount type
                    // only. Purchase cost, MRP, QOH, free quantity, FQOH and expiry keep their
                    // earlier values.
                    var caller = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Short_Code=@Short_Code,UOM=@UOM,BarCode=@BarCode, BarCode_Print=@BarCode_Print,Category=@Category,Item_Group=@Item_Group, HSN=@HSN, Opening_Balance=@Opening_Balance,Disc_Type=@Disc_Type where Item_Code=@Item_Code  and Location=@Location  and Firm=@Firm";
                    cmd = new SqlCommand(caller, con);
                    cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description;
                    cmd.Parameters.Add("@Short_Code", SqlDbType.NVarChar).Value = Short_Code;
                    cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Category", SqlDbType.NVarChar).Value = Item_Category;
                    cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group;
                    cmd.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Disc_Type", SqlDbType.NVarChar).Value = idisctype ?? "";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = deflocation ?? "";
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Disc_Type,Location,Firm)values(@Item_Code,@Item_Description,@Short_Code,@Category,@Item_Group,@HSN,@UOM,@BarCode,@BarCode_Print,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@Disc_Type,@Location,@Firm)";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description;
                    cmd.Parameters.Add("@Short_Code", SqlDbType.NVarChar).Value = Short_Code;
                    cmd.Parameters.Add("@Category", SqlDbType.NVarChar).Value = Item_Category;
                    cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group;
                    cmd.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    // QOH is stored from Opening_Balance, not from the QOH argument, which the
                    // caller always passes as "0".
                    cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    // FQOH is opening balance plus free quantity as a double. For example, "10"
                    // and "2" give 12. Parsing follows the current culture, and an empty or
                    // non-numeric value throws FormatException, which the catch shows, and no
                    // purchase record is inserted.
                    cmd.Parameters.Add("@FQOH", SqlDbType.NVarChar).Value = Convert.ToDouble(Opening_Balance) + Convert.ToDouble(Free_Qty);
                    cmd.Parameters.Add("@Expire", SqlDbType.NVarChar).Value = Expire;
                    cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@ReOrder_Qty", SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    // The insert binds idisctype as given, while the update substitutes "" for
                    // null.
                    cmd.Parameters.Add("@Disc_Type", SqlDbType.NVarChar).Value = idisctype;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = deflocation;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    cmd.CommandType = CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                return;
            }
            catch (SqlException excep)
            {
                // The error is shown, and the method returns without rethrowing, so the import
                // loop moves on.
                MessageBox.Show(excep.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                // Same closing guarantee as in the other insert methods.
                con.Close();
            }

        }

        /// <summary>
        /// Clears the path on every close. Load sets the default folder again when the form is next
        /// loaded.
        /// </summary>
        private void ImportMenuItems_FormClosed(object sender, FormClosedEventArgs e)
        {
            txtFILEPATH.Text = "";
        }

        /// <summary>
        /// Asks before closing, like the Close button and the Escape key.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form receives Escape before the focused control does. Other
        /// keys pass through untouched.
        /// </summary>
        private void ImportMenuItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// Standard designer disposal: releases the component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The button named btnImport is captioned "EXPORT" and wired to
        /// btnImport_Click, while btnExport is captioned "IMPORT" and wired to btnExport_Click. The
        /// New, Alert and Print tool strip buttons get no Click handler here. The form is a fixed
        /// dialog without a maximize box, and KeyPreview is set for the Escape handling.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFILEPATH = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnBlank = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(393, 118);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 55);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(24, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "Excel";
            // 
            // txtFILEPATH
            // 
            this.txtFILEPATH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtFILEPATH.Location = new System.Drawing.Point(112, 73);
            this.txtFILEPATH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFILEPATH.Name = "txtFILEPATH";
            this.txtFILEPATH.Size = new System.Drawing.Size(294, 27);
            this.txtFILEPATH.TabIndex = 4;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.button4.Location = new System.Drawing.Point(412, 70);
            this.button4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(61, 34);
            this.button4.TabIndex = 5;
            this.button4.Text = ".....";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(24, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "FILE PATH";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(485, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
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
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnExport.Image = global::POS.Properties.Resources.importimg;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExport.Location = new System.Drawing.Point(112, 118);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(85, 55);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "IMPORT";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnBlank
            // 
            this.btnBlank.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBlank.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnBlank.Image = global::POS.Properties.Resources.blankfmtimg;
            this.btnBlank.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBlank.Location = new System.Drawing.Point(280, 118);
            this.btnBlank.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(114, 55);
            this.btnBlank.TabIndex = 1;
            this.btnBlank.Text = "BLANK FORMAT";
            this.btnBlank.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBlank.UseVisualStyleBackColor = false;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnImport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnImport.Image = global::POS.Properties.Resources.exportimg3;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImport.Location = new System.Drawing.Point(196, 118);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(85, 55);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "EXPORT";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // ImportExportMenuItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(485, 194);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.txtFILEPATH);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.btnImport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "ImportExportMenuItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import/Export Particulars";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportMenuItems_FormClosed);
            this.Load += new System.EventHandler(this.ImportMenuItems_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportMenuItems_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
