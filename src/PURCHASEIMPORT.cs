/*
 * Exports purchase entries from the APOS_PurchaseEntry table to an Excel workbook with EPPlus. The
 * blank-format button writes PurchaseFormat.xlsx into the folder typed in txtPATH, holding one
 * bold header row of 25 columns. The import button then opens that file as a template, fills one
 * sheet row per database row and saves the result as PurchaseImport.xlsx in the same folder, so
 * the blank format has to be created first. The connection string comes from DataLAccess in the
 * constructor, and the export closes the connection when it ends. Load reads a firm name from the
 * owner form's title, and every way of closing asks for confirmation first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.IO;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class PURCHASEIMPORT : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string.
        /// SqlDataAdapter.Fill opens it when it is closed and closes it again afterwards.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Per-row rate texts used to build the ledger names. They are overwritten for each
        /// exported row.
        /// </summary>
        String firm, tax, sttax, vttax;
        /// <summary>
        /// i counts the data rows written so far. Row i + 1 on the sheet is used because row 1
        /// holds the headers.
        /// </summary>
        int i, j;

        public PURCHASEIMPORT()
        {
            // Must run before SqlCon is read on the next line, because only its connection string
            // is copied into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PURCHASEIMPORT_Load(object sender, EventArgs e)
        {
            // The form expects to be shown with a Login form as its Owner. Without an owner, the
            // title read below has no form to come from.
            Login frm = (Login)this.Owner;
            txtPATH.Text = "D:\\PurchaseImport";
            String msg1 = this.Owner.Text;
            // The lazy group captures the text between "->" and the first "-@-", which is then
            // trimmed. For example, the title "Main ->Shop A -@- x" gives "Shop A". If nothing
            // matches, Groups[1].Value is empty, so firm becomes "".
            String pattern = @"->(.*?)-@-";
            Match match1 = Regex.Match(msg1, pattern);
            firm = match1.Groups[1].Value.Trim();
        }

        //**************************  EXPORT BLANK FORMAT  *******************************

        private void btnBLANKFORMAT_Click(object sender, EventArgs e)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders and does nothing if the
                // folder already exists.
                System.IO.Directory.CreateDirectory(txtPATH.Text.Trim());
                DirectoryInfo oDInfo = new DirectoryInfo(txtPATH.Text.Trim());
                if (oDInfo.Exists == false)
                { MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location"); }
                FileInfo oFileInfo = new FileInfo(oDInfo.FullName + "\\PurchaseFormat.xlsx");
                // EPPlus opens an existing file instead of starting a new one, so the old format
                // is deleted first. The FileInfo is then rebuilt so that its cached Exists state
                // is fresh.
                if (oFileInfo.Exists)
                {
                    oFileInfo.Delete();
                    oFileInfo = new FileInfo(oDInfo.FullName + "\\PurchaseFormat.xlsx");
                }
                using (ExcelPackage oEP = new ExcelPackage(oFileInfo))
                {
                    ExcelWorksheet oSheet = oEP.Workbook.Worksheets.Add("Purchase Import");
                    oSheet.Cells[1, 1].Value = "Invoice No.";
                    oSheet.Cells[1, 2].Value = "Invoice Date";
                    oSheet.Cells[1, 3].Value = "Party Name";
                    oSheet.Cells[1, 4].Value = "Item Name";
                    oSheet.Cells[1, 5].Value = "Qty.";
                    oSheet.Cells[1, 6].Value = "Rate";
                    oSheet.Cells[1, 7].Value = "GoDown";
                    oSheet.Cells[1, 8].Value = "Purchase Ledger";
                    oSheet.Cells[1, 9].Value = "Purchase Amt";
                    oSheet.Cells[1, 10].Value = "Excise Ledger";
                    oSheet.Cells[1, 11].Value = "Excise Amt";
                    oSheet.Cells[1, 12].Value = "Education Cess";
                    oSheet.Cells[1, 13].Value = "Education Cess Amt.";
                    oSheet.Cells[1, 14].Value = "Higher Education Cess";
                    oSheet.Cells[1, 15].Value = "Higher Education Cess Amt";
                    oSheet.Cells[1, 16].Value = "Vat CST Ledger";
                    oSheet.Cells[1, 17].Value = "Vat CST Amount";
                    oSheet.Cells[1, 18].Value = "SAT Ledger";
                    oSheet.Cells[1, 19].Value = "SAT Amount";
                    oSheet.Cells[1, 20].Value = "Discount";
                    oSheet.Cells[1, 21].Value = "Freight";
                    oSheet.Cells[1, 22].Value = "Round Off(+)";
                    oSheet.Cells[1, 23].Value = "Round Off(-)";
                    oSheet.Cells[1, 24].Value = "Amount";
                    oSheet.Cells[1, 25].Value = "Narration";
                    // Cells A1 to Y1, exactly the 25 header cells written above.
                    using (ExcelRange Rng = oSheet.Cells[1, 1, 1, 25])
                    {
                        Rng.Style.Font.Bold = true;
                        Rng.Style.Fill.PatternType = ExcelFillStyle.Solid;                      //Set Pattern for the background to Solid
                        Rng.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Azure);
                        Rng.Style.Font.Color.SetColor(System.Drawing.Color.Black);
                    }
                    // In the Excel header codes, &24 sets a 24-point size and &U turns on
                    // underline for the centred page header.
                    oSheet.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                    oSheet.HeaderFooter.OddFooter.RightAlignedText =
                    string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    oSheet.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    oSheet.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

                    oEP.Workbook.Properties.Title = "Purchase Import";
                    oEP.Workbook.Properties.Author = "Example Author";
                    oEP.Workbook.Properties.Comments = "This excel sheet for Menu Items";
                    oEP.Workbook.Properties.Company = "Example Company";
                    //Save the sheet
                    oEP.Save();
                    MessageBox.Show("Blank Format created Successfully");
                }
            }
            catch (SqlException sqlex) { sqlex.ToString(); }
            catch (Exception ex) { MessageBox.Show("Excel Sheet might be open"); ex.ToString(); }
        }

        //**************************  EXPORT PURCHASES *******************************
        private void btnIMPORT_Click(object sender, EventArgs e)
        {
            try
            {
                // No filter is applied, so every purchase entry in the table becomes one sheet row
                // on each export.
                string myExecuteQuery = "select Pur_EntryNo,Date,Item_Description,Quantity,Rate,Tax,Tax_Amt,NonTax_Amt,VT,VT_Value,ST,ST_Value,Amount from APOS_PurchaseEntry";
                da = new SqlDataAdapter(myExecuteQuery, con);
                dt = new DataTable();
                ds = new DataSet();
                // Only dt is read below; ds is filled but not used in this method.
                da.Fill(ds);   
                da.Fill(dt);
                
                DirectoryInfo oDInfo = new DirectoryInfo(txtPATH.Text.Trim());
                if (oDInfo.Exists == false)
                {
                    MessageBox.Show("First click on a Blank Format then click on Import");
                }
                FileInfo oOldFileInfo = new FileInfo(oDInfo.FullName + "\\PurchaseFormat.xlsx");
                FileInfo oNewFileInfo = new FileInfo(oDInfo.FullName + "\\PurchaseImport.xlsx");
                if (oNewFileInfo.Exists)
                {
                    oNewFileInfo.Delete();
                    oNewFileInfo = new FileInfo(oDInfo.FullName + "\\PurchaseImport.xlsx");
                }
                i = 0;
                // The two-argument constructor loads the template's content and saves to the new
                // file. PurchaseFormat.xlsx therefore stays unchanged, and its header row carries
                // over to the export.
                using (ExcelPackage oEP = new ExcelPackage(oNewFileInfo, oOldFileInfo))
                {
                    ExcelWorksheet oSheet = oEP.Workbook.Worksheets[1];
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        i = i + 1;
                        oSheet.Cells[i + 1, 1].Value = dr["Pur_EntryNo"].ToString();
                        // The date is written as text in day/month/year form, not as an Excel date
                        // value.
                        oSheet.Cells[i + 1, 2].Value = Convert.ToDateTime(dr["Date"]).ToString("dd/MM/yyyy");
                        // Column 3 gets this fixed text for every row. Columns 7, 10 to 15, 20 to
                        // 23 and 25 stay blank.
                        oSheet.Cells[i + 1, 3].Value = "Credit Sale";
                        oSheet.Cells[i + 1, 4].Value = dr["Item_Description"].ToString();
                        oSheet.Cells[i + 1, 5].Value = dr["Quantity"].ToString();
                        oSheet.Cells[i + 1, 6].Value = dr["Rate"].ToString();
                        // "NT" maps to 0. Any other code loses its first two characters, so
                        // "XX12.5" gives "Purchase @ 12.5%". A code shorter than two characters
                        // makes Substring throw, and the catch below handles it.
                        if (dr["Tax"].ToString().Equals("NT"))
                        { tax = "0"; }
                        else { tax = (dr["Tax"].ToString()).Substring(2); }
                        oSheet.Cells[i + 1, 8].Value = "Purchase @ " + tax + "%";
                        oSheet.Cells[i + 1, 9].Value = (Convert.ToDouble(dr["Tax_Amt"]) + Convert.ToDouble(dr["NonTax_Amt"])).ToString();
                        // Unlike Tax, the ST and VT codes are used whole. ST feeds the Vat CST
                        // columns 16 and 17, and VT feeds the SAT columns 18 and 19.
                        if (dr["ST"].ToString().Equals("NT"))
                        { sttax = "0"; }
                        else { sttax = (dr["ST"].ToString()); }
                        oSheet.Cells[i + 1, 16].Value = "Inputvat @ " + sttax + "%";
                        oSheet.Cells[i + 1, 17].Value = dr["ST_Value"].ToString();
                        if (dr["VT"].ToString().Equals("NT"))
                        { vttax = "0"; }
                        else { vttax = (dr["VT"].ToString()); }
                        oSheet.Cells[i + 1, 18].Value = "Inputsat @ " + vttax + "%";
                        oSheet.Cells[i + 1, 19].Value = dr["VT_Value"].ToString();
                        oSheet.Cells[i + 1, 24].Value = dr["Amount"].ToString();
                    }
                    //Set Sheet view to 'Normal'
                    oSheet.View.PageLayoutView = false;

                    //Save the new workbook
                    oEP.Save();
                    MessageBox.Show("Purchase Exported Successfully");
                }
            }
            catch (SqlException sqlex) { sqlex.ToString(); }
            catch (Exception ex) { ex.ToString(); }
            finally { con.Close(); }
        }
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Cancel leaves the form open. The toolbar Close button and Escape use the same
            // prompt.
            if (MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach this handler before the focused
        /// control.
        /// </summary>
        private void PURCHASEIMPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You Want to Close ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the control. Focus then
                // moves forward in tab order and wraps around after the last control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void PURCHASEIMPORT_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the path. Load sets it again the next time the form is shown.
            txtPATH.Text = "";
            Login frm = (Login)this.Owner;
        }       
    }
}
