/*
 * Exports sales into an Excel workbook laid out as a fixed 25-column import sheet. BLANK FORMAT
 * writes SaleFormat.xlsx, holding only a styled header row, into the folder named in txtPATH.
 * IMPORT reads the billing lines from the database and writes SaleImport.xlsx as a copy of that
 * template, with one row per line. The two buttons share only the folder path and the file names,
 * so the template must exist before IMPORT is clicked. Load takes a firm name from the owner
 * window's caption, and the key handler deals with Escape and Enter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace POS
{
    public partial class SALEIMPORT : Form
    {
        /// <summary>
        /// Built again in the constructor from the connection string that DataLAccess supplies;
        /// nothing here opens it, because SqlDataAdapter.Fill opens and closes a closed connection
        /// itself.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        String firm;
        /// <summary>
        /// sttax and vttax hold the rate text for the current row during IMPORT, with "NT" turned
        /// into "0".
        /// </summary>
        String data,sttax,vttax;
        /// <summary>
        /// i counts the data rows written by IMPORT and is reset to 0 at the start of each run,
        /// because the field keeps its value between clicks.
        /// </summary>
        int i, j;
        DataLAccess dlac = new DataLAccess();
        public SALEIMPORT()
        {
            // CreateConnection must run before SqlCon is read, since its ConnectionString is
            // copied into this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void SALEIMPORT_Load(object sender, EventArgs e)
        {
            // The form must be shown with a Login as its Owner: another owner type makes this cast
            // throw, and a null owner makes the Owner.Text read below throw.
            Login parent = (Login)this.Owner;
            txtPATH.Text = @"D:\SaleImport";
            String ownerText = this.Owner.Text;
            // Lazily captures the text between the first "->" and the next "-@-", so the caption
            // "Main ->X -@- Y" gives "X". If nothing matches, Groups[1].Value is empty and firm
            // becomes "".
            String PATTERN = @"->(.*?)-@-";
            Match match = Regex.Match(ownerText, PATTERN);
            firm = match.Groups[1].Value.Trim();
        }
        private void btnBLANKFORMAT_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the folder and any missing parent folders, and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(txtPATH.Text.Trim());
                DirectoryInfo di = new DirectoryInfo(txtPATH.Text.Trim());
                // If the folder is still missing, the message is shown but the method carries on
                // and tries to write the file anyway.
                if (!di.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }
                FileInfo fi = new FileInfo(di.FullName + @"\SaleFormat.xlsx");
                // An old format file is deleted so that EPPlus starts a fresh workbook. The
                // FileInfo is built again because FileInfo caches the state it read earlier.
                if (fi.Exists)
                {
                    fi.Delete();
                    fi = new FileInfo(di.FullName + @"\SaleFormat.xlsx");
                }

                using (ExcelPackage package = new ExcelPackage(fi))
                {
                    // IMPORT later opens the first worksheet of this file, so this sheet must stay
                    // first.
                    ExcelWorksheet ws = package.Workbook.Worksheets.Add("Sale Import");
                    // Row 1 fixes the meaning of each column number; IMPORT writes its data from
                    // row 2 using the same column numbers.
                    ws.Cells[1, 1].Value = "Invoice No.";
                    ws.Cells[1, 2].Value = "Invoice Date";
                    ws.Cells[1, 3].Value = "Party Name";
                    ws.Cells[1, 4].Value = "Item Name";
                    ws.Cells[1, 5].Value = "Qty.";
                    ws.Cells[1, 6].Value = "Rate";
                    ws.Cells[1, 7].Value = "GoDown";
                    ws.Cells[1, 8].Value = "Sales Ledger";
                    ws.Cells[1, 9].Value = "Sales Amt";
                    ws.Cells[1, 10].Value = "Excise Ledger";
                    ws.Cells[1, 11].Value = "Excise Amt";
                    ws.Cells[1, 12].Value = "Education Cess";
                    ws.Cells[1, 13].Value = "Education Cess Amt.";
                    ws.Cells[1, 14].Value = "Higher Education Cess";
                    ws.Cells[1, 15].Value = "Higher Education Cess Amt";
                    ws.Cells[1, 16].Value = "Vat CST Ledger";
                    ws.Cells[1, 17].Value = "Vat CST Amount";
                    ws.Cells[1, 18].Value = "SAT Ledger";
                    ws.Cells[1, 19].Value = "SAT Amount";
                    ws.Cells[1, 20].Value = "Discount";
                    ws.Cells[1, 21].Value = "Freight";
                    ws.Cells[1, 22].Value = "Round Off(+)";
                    ws.Cells[1, 23].Value = "Round Off(-)";
                    ws.Cells[1, 24].Value = "Amount";
                    ws.Cells[1, 25].Value = "Narration";

                    // The range A1:Y1 covers exactly the 25 header cells written above.
                    using (ExcelRange rng = ws.Cells[1, 1, 1, 25])
                    {
                        rng.Style.Font.Bold = true;
                        rng.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        rng.Style.Fill.BackgroundColor.SetColor(Color.Azure);
                        rng.Style.Font.Color.SetColor(Color.Black);
                    }

                    // Excel header codes: &24 sets a 24-point font, &U underlines, and &"..."
                    // picks the font.
                    ws.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                    ws.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    ws.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    // &Z inserts the file path and &F the file name.
                    ws.HeaderFooter.OddFooter.LeftAlignedText = "&Z&F";
                    package.Workbook.Properties.Title = "Sale Import";
                    package.Workbook.Properties.Author = "Example Author";
                    package.Workbook.Properties.Comments = "This excel sheet for Menu Items";
                    package.Workbook.Properties.Company = "Example Company Ltd";
                    package.Save();
                    MessageBox.Show("Blank Format created Successfully");
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Any failure while writing, such as the file being locked because it is open in
                // Excel, ends up here with this one message.
                MessageBox.Show("Excel Sheet might be open");
                ex.ToString();
            }
        }
        private void btnIMPORT_Click(object sender, EventArgs e)
        {
            try
            {
                // The join gives one row per billed item line, with settlement mode and customer
                // code taken from the bill header that has the same Bill_No.
                String str = "select APOS_Billing.Bill_No,APOS_Billing.Date,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Cust_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.MRP,APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt,APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.NetAmount from APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                ds = new DataSet();
                // Each Fill call runs the query again; the rows written below come from dt.
                da.Fill(ds);
                da.Fill(dt);
                DirectoryInfo di = new DirectoryInfo(txtPATH.Text.Trim());
                // As in BLANK FORMAT, the message does not stop the method; the code below still
                // runs with this path.
                if (!di.Exists)
                {
                    MessageBox.Show("First click on a Blank Format then click on Import");
                }

                // source is the template written by BLANK FORMAT. The output file is deleted and
                // rebuilt on every run, and its FileInfo is built again because FileInfo caches
                // its state.
                FileInfo source = new FileInfo(di.FullName + @"\SaleFormat.xlsx");
                FileInfo newFile = new FileInfo(di.FullName + @"\SaleImport.xlsx");
                if (newFile.Exists)
                {
                    newFile.Delete();
                    newFile = new FileInfo(di.FullName + @"\SaleImport.xlsx");
                }
                i = 0;
                // Opening with a template starts newFile as a copy of SaleFormat.xlsx, so the
                // header row and its styling carry over. Save writes only newFile.
                using (ExcelPackage package = new ExcelPackage(newFile, source))
                
                {
                    ExcelWorksheet ws = package.Workbook.Worksheets[1];
                    foreach (DataRow r in dt.AsEnumerable())
                    {
                        i = i + 1;
                        // Row i+1 keeps data under the header row, so the first record goes to row
                        // 2 and the third to row 4. All values are written as strings, so Excel
                        // stores them as text.
                        ws.Cells[i + 1, 1].Value = r["Bill_No"].ToString();
                        // Convert.ToDateTime throws on a DBNull date, and the general catch then
                        // reports it.
                        ws.Cells[i + 1, 2].Value = Convert.ToDateTime(r["Date"]).ToString("dd/MM/yyyy");
                        // Column 3 gets the settlement mode with " Sale" added, so "Cash" becomes
                        // "Cash Sale".
                        ws.Cells[i + 1, 3].Value = r["Sett_Mode"].ToString()+" Sale";
                        ws.Cells[i + 1, 4].Value = r["Item_Description"].ToString();
                        ws.Cells[i + 1, 5].Value = r["Quantity"].ToString();
                        ws.Cells[i + 1, 6].Value = r["MRP"].ToString();
                        // A VAT_Percentage of 5 gives the ledger name "Sales @ 5%".
                        ws.Cells[i + 1, 8].Value = "Sales @ " + r["VAT_Percentage"].ToString()+"%";
                        ws.Cells[i + 1, 9].Value = (Convert.ToDouble(r["Taxable_Amt"]) + Convert.ToDouble(r["NonTax_Amt"])).ToString();
                        // The comparison is exact and case-sensitive: only "NT" becomes 0, and any
                        // other ST text goes into the ledger name unchanged.
                        if (r["ST"].ToString().Equals("NT"))
                        {
                            sttax = "0";
                        }
                        else
                        {
                            sttax = r["ST"].ToString();
                        }
                        // Column 16 uses the ST rate and value, and column 18 uses the VT rate and
                        // value. Columns 7, 10 to 15, 20 to 23 and 25 stay empty.
                        ws.Cells[i + 1, 16].Value = "Output Vat @ " + sttax+"%";
                        ws.Cells[i + 1, 17].Value = r["ST_Value"].ToString();
                        if (r["VT"].ToString().Equals("NT"))
                        {
                            vttax = "0";
                        }
                        else
                        {
                            vttax = r["VT"].ToString();
                        }
                        ws.Cells[i + 1, 18].Value = "Output Sat @ " + vttax+"%";
                        ws.Cells[i + 1, 19].Value = r["VT_Value"].ToString();
                        ws.Cells[i + 1, 24].Value = r["NetAmount"].ToString();
                    }
                    // Switches the sheet to normal view.
                    ws.View.PageLayoutView = false;
                    package.Save();
                    MessageBox.Show("Sale Exported Successfully");
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure; Close on a connection that is already closed
                // does nothing.
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.Close();
                
                
            }
        }
        private void SALEIMPORT_FormClosed(object sender, FormClosedEventArgs e)
        {
            txtPATH.Text = "";
            Login parent = (Login)this.Owner;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.Close();
            }



        }

        /// <summary>
        /// KeyPreview is set on the form, so this runs before the focused control gets the key.
        /// </summary>
        private void SALEIMPORT_KeyDown(object sender, KeyEventArgs e)
        {
            #region SHORT KEYS
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result1 = MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result1 == DialogResult.OK)
                {
                    this.Close();

                }
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
            }
            #endregion
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the focused control, so it
                // only moves focus.
                e.SuppressKeyPress = true;
                // Moves forward to the next tab-stop control, including nested ones, and wraps to
                // the first after the last.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
