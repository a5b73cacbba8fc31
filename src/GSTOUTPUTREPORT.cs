/*
 * Lets a user pick a GST report type, POS code and date range, then opens a GSTB2B form with those
 * values. On load it reads the session, firm and a default date from the owner window's title. It
 * fills the POS list from one of two tables, depending on a per-machine database flag, and reads
 * an output folder and HSN format from an INI file. Two helpers write files: one writes a
 * header-only B2B Excel template, the other imports every CSV in the INI folder into a new
 * workbook through OLE DB.
 */
namespace POS
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Data.SqlClient;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;
  using Google.Apis.Auth.OAuth2;
  using Google.Apis.Services;
  using OfficeOpenXml;
  using OfficeOpenXml.Style;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.Shared;
  using POS.CLASS;
  using CsvHelper;
  using CsvHelper.Configuration;
  using POS.Report;



  public partial class GSTOUTPUTREPORT : Form
  {
    /// <summary>
    /// The adapter and dataset are reused for each query in the load handler, and each query
    /// replaces the previous result.
    /// </summary>
    private SqlDataAdapter da;
    private SqlConnection con = new SqlConnection();
    private SqlCommand cmd;
    private DataSet ds;
    private DataTable dt;
    private DataLAccess dlac = new DataLAccess();
    private int i, j;
    private List<FlatInvoiceRow> allRows = new List<FlatInvoiceRow>();
    private ArrayList a;
    /// <summary>
    /// `path` comes from the INI file during load and is the folder that the CSV import scans.
    /// `session` and `firm` stay null if load fails before they are set.
    /// </summary>
    private string frmdt, todt, type, session, firm, poscode, mname, spd, header, TIN, def = "N", path, data;
    /// <summary>
    /// Kept as a field so the import's error handler can show the last CSV line that was read.
    /// </summary>
    private string line;
    private string obillno = "", nbillno = "", getvat = "", getpath = "";
    /// <summary>
    /// Defaults to "1" and is replaced by the INI value on a successful load. It is passed to
    /// GSTB2B as the format argument.
    /// </summary>
    private string hsnfrmt = "1";
    private string finperiod="032025";
    private System.ComponentModel.IContainer components;
    private Label label1;
    private ComboBox cmbRPTTYPE;
    private Label label2;
    private Label label3;
    private DateTimePicker dateFROM;
    private DateTimePicker dateTO;
    private Button btnOK;
    private Button btnCLOSE;
    private ToolStrip toolStrip1;
    private ToolStripButton toolStripClose;
    private ToolStripButton toolStripNew;
    private ToolStripButton toolStripAlert;
    private ToolStripButton toolStripPrint;
    private ComboBox cmbPOS;
    private Label label5;
    private Button btnGNEXCEL;
    private Button btnGENERATEJSON;
    /// <summary>
    /// The argument order must match GSTB2B.DATA: from date, to date, report type, HSN format,
    /// session, firm, POS code.
    /// </summary>
    public delegate void delPASSDATA(string frm, string to, string tp, string frmt, string ssn, string fm, string pos);
    public GSTOUTPUTREPORT()
    {

      // CreateConnection must run before SqlCon is read. Only the connection string is copied, and
      // the adapters open and close `con` themselves.
      dlac.CreateConnection();
      con = new SqlConnection(dlac.SqlCon.ConnectionString);
      InitializeComponent();
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Rejects an empty choice and the "--SELECT--" placeholder.
      if (string.IsNullOrEmpty(cmbRPTTYPE.Text.Trim()) || cmbRPTTYPE.Text.Trim().Equals("--SELECT--"))
      {
        MessageBox.Show("PLEASE CHOOSE GST REPORT TYPE");
        return;
      }
      poscode = cmbPOS.Text.Trim();
      type = cmbRPTTYPE.Text.Trim();
      // The dates are passed as the pickers' display text, so their format follows the pickers'
      // Format setting.
      frmdt = dateFROM.Text.ToString();
      todt = dateTO.Text.ToString();
      GSTB2B c = new GSTB2B();
      // The delegate is bound to the new form's DATA and invoked before Show, so the report form
      // has its parameters before it appears.
      delPASSDATA z = new delPASSDATA(c.DATA);
      z(frmdt, todt, type, hsnfrmt, session, firm, poscode);
      c.Show();
    }
    
    private void Form1_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Suppressing the key stops the default Enter handling. SelectNextControl then moves focus
        // forward through tab-stop controls, including nested ones, and wraps from the last
        // control back to the first.
        e.SuppressKeyPress = true;
        this.SelectNextControl(this.ActiveControl, true, true, true, true);
        return;
      }
      if (e.KeyCode == Keys.Escape)
      {
        if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
        {
          Close();
        }
        return;
      }
    }

    private void GSTREPORT_Load(object sender, EventArgs e)
    {
      try
      {
        // The cast throws if the owner is not a Login form. The generic catch below reports that
        // error and skips the rest of the setup.
        Login b = (Login)Owner;
        string a = Owner.Text;
        // If "--" is missing, IndexOf returns -1, the start index becomes 0, and the whole title
        // is searched.
        string c = a.Substring(a.IndexOf("--") + 1);
        Regex rx = new Regex(@"(\d+)[-](\d+)");
        Match match = rx.Match(c);
        // Takes the first "digits-digits" run after the marker, for example "12-34". The value is
        // empty if there is no match.
        session = match.Value;

        string pattern = @"->(.*?)-@-";
        Match matches = Regex.Match(a, pattern);
        // Takes the lazily matched text between "->" and "-@-", trimmed, so "->  ABC -@-" gives
        // "ABC".
        firm = matches.Groups[1].Value.Trim();

        Regex rx1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
        Match m1 = rx1.Match(a);
        // ParseExact needs two-digit day and month. A single-digit match, or no match at all (an
        // empty string), throws FormatException, and then the POS list and INI settings are not
        // loaded.
        dateFROM.Value = DateTime.ParseExact(m1.Value, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        dateTO.Value = DateTime.ParseExact(m1.Value, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

        mname = System.Environment.MachineName;
        string query = "select Active from APOS_Attributes where Attributes='SD POS' and Machine_Name=@MachineName";
        da = new SqlDataAdapter(query, con);
        da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
        ds = new DataSet();
        da.Fill(ds);
        if (ds.Tables[0].Rows.Count > 0)
        {
          // A bit column converts to "True" or "False". A DBNull value converts to "", which is
          // not "False" and so selects the AUTO_CDPOS branch.
          spd = ds.Tables[0].Rows[0]["Active"].ToString();
        }
        else
        {
          spd = "False";
        }

        if (spd == "False")
        {
          string query3 = "select distinct POS_Code from APOS_SaleInfo where Firm=@Firm";
          da = new SqlDataAdapter(query3, con);
          da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
          ds = new DataSet();
          da.Fill(ds, "APOS_SaleInfo");
          if (ds.Tables[0].Rows.Count > 0)
          {
            cmbPOS.DataSource = ds.Tables[0];
            cmbPOS.DisplayMember = "POS_Code";
            // Preselects the firm's first POS code, so cmbPOS.Text is filled even if the user
            // never opens the list.
            cmbPOS.SelectedIndex = 0;
          }
        }
        else
        {
          string query2 = "select POSNAME from AUTO_CDPOS";
          da = new SqlDataAdapter(query2, con);
          ds = new DataSet();
          da.Fill(ds);
          if (ds.Tables[0].Rows.Count > 0)
          {
            cmbPOS.DataSource = ds.Tables[0];
            cmbPOS.DisplayMember = "POSNAME";
            // No item is preselected, so the POS code passed to the report stays empty until the
            // user picks one.
            cmbPOS.SelectedIndex = -1;
          }
        }
        IniFile iniFile = new IniFile(@"C:\ZENTETRA\SETTING.ini");
        path = iniFile.IniReadValue("SP", "PATHGSTR1");
        hsnfrmt = iniFile.IniReadValue("SP", "HSNFRMT");
      }
      catch (SqlException sqlerror)
      {
        MessageBox.Show(sqlerror.Message.ToString());
      }
      catch (Exception rr)
      {
        MessageBox.Show(rr.Message.ToString());
      }
      finally
      {
        // Closing an already closed connection does nothing, so this runs safely after the
        // adapters.
        con.Close();
      }
    }
    private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Blocks typed characters, so the combo value can change only through list selection.
      e.Handled = true;
    }

    private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
      {
        // Delete and Backspace are not character keys, so they are blocked here rather than in
        // KeyPress.
        e.Handled = true;
      }
    }

    private void cmbRPTTYPE_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = true;
    }

    private void cmbRPTTYPE_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
      {
        e.Handled = true;
      }
    }

    private void btnCLOSE_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
      {
        Close();
      }
    }

    private void toolStripClose_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
      {
        Close();
      }
    }
    private void GENERATEEXCELB2B(string getpath)
    {
      try
      {
        // Does nothing if the folder already exists.
        System.IO.Directory.CreateDirectory(getpath);
        var tmpDI = new DirectoryInfo(getpath);
        if (!tmpDI.Exists)
        {
          MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
        }
        FileInfo file = new FileInfo(tmpDI.FullName + "\\TemplateB2B.xlsx");
        if (file.Exists)
        {
          // The old template is deleted so the package opens a file that does not exist and
          // therefore starts from an empty workbook.
          file.Delete();
          file = new FileInfo(tmpDI.FullName + "\\TemplateB2B.xlsx");
        }
        using (ExcelPackage package = new ExcelPackage(file))
        {

          // add a new worksheet to the empty workbook
          var ws = package.Workbook.Worksheets.Add("GSTR1B2B");
          ws.Cells["A1"].Value = "GSTIN/UIN of Recipient";
          ws.Cells["B1"].Value = "Invoice No.";
          ws.Cells["C1"].Value = "Invoice Date";
          ws.Cells["D1"].Value = "Invoice Value";
          ws.Cells["E1"].Value = "Place of Supply";

          ws.Cells["F1"].Value = "Reverse Charge";
          ws.Cells["G1"].Value = "Invoice Type";
          ws.Cells["H1"].Value = "Rate";
          ws.Cells["I1"].Value = "Taxable Value";
          ws.Cells["J1"].Value = "Cess";


          using (var r = ws.Cells["A1:J1"])
          {
            r.Style.Font.Bold = true;
            r.Style.Fill.PatternType = ExcelFillStyle.Solid;
            r.Style.Fill.BackgroundColor.SetColor(Color.Azure);
            r.Style.Font.Color.SetColor(Color.Black);
          }



          // "&24&U" sets a 24-point font size and underline for the centered page header.
          ws.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" B2B";
          ws.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
          ws.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
          ws.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

          //Add the headers
          package.Workbook.Properties.Title = "GSTR1B2B";
          package.Workbook.Properties.Author = "Contoso";
          package.Workbook.Properties.Comments = "THIS EXCEL SHEET FOR GSTR1 B2B";
          package.Workbook.Properties.Company = "Contoso Systems";
          package.Save();
        }
      }
      catch (SqlException sql)
      {
        sql.ToString();
      }
      catch (Exception ex)
      {
        // Shown for any failure that is not a SqlException, such as a template file that is locked
        // and cannot be deleted.
        MessageBox.Show("Excel Sheet might be open");
        ex.ToString();
      }
    }

    private void MCSVICSV()
    {
      // Computed once per run, so every CSV in the folder goes into the same workbook and log file
      // name.
      string formatted = System.DateTime.Now.ToString("yyyyMMddHHmmss");
      string errorlog = path + @"\Log\";
      try
      {
        string cstr = "";
        
        // A null path becomes "", which makes Directory.GetFiles throw; the catch below then
        // reports it.
        string filelocation = path ?? "";
        string extension = ".csv";
        string separator = ",";
        string exfilename = "GSTR1";
        string createtable = "";
        string head = "";
        foreach (string csvfile in Directory.GetFiles(filelocation, "*" + extension))
        {
          StreamReader g2 = new StreamReader(csvfile);
          // Strips the folder, the extension and backslashes, so "<path>\b2b.csv" becomes the
          // table name "b2b".
          string filename = csvfile.Replace(filelocation, "").Replace(extension, "").Replace(@"\", "");
          // Turns the header line into one Text column per field, for example "A,B" becomes ([A]
          // Text,[B] Text). Each CSV becomes a separate sheet in the workbook.
          createtable = " Create Table [" + filename + "] ([" + g2.ReadLine().Replace(separator, "] Text,[") + "] Text)";
          g2.Close();
          string str = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filelocation + @"\" + exfilename + "_" + formatted + @";Extended Properties=""Excel 12.0 Xml;HDR=YES;""";
          using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection())
          {
            System.Data.OleDb.OleDbCommand oc = new System.Data.OleDb.OleDbCommand();
            conn.ConnectionString = str;
            conn.Open();
            oc.Connection = conn;
            oc.CommandText = createtable;
            oc.ExecuteNonQuery();
            int largerow = 0;
            line = "";
            StreamReader sr = new StreamReader(csvfile);
            while ((line = sr.ReadLine()) != null)
            {
              if (largerow == 0)
              {
                // The first line only supplies the column list used by every INSERT into this
                // table.
                head = "[" + line.Replace(separator, "],[") + "]";
              }
              else
              {
                Regex rx = new Regex("\"(.*?)\"");
                string ks = rx.Replace(line, (Match m) =>
                {
                  // Quoted segments lose their apostrophes, which are replaced by spaces.
                  return m.Value.Replace("'", " ");
                });
                ks = rx.Replace(ks, (Match m) =>
                {
                  // Commas inside quotes become spaces so the split below keeps the field whole:
                  // `"A,B",5` becomes `A B` and `5`.
                  return m.Value.Replace(',', ' ');
                });
                string[] values = ks.Replace("\"", "").Split(new[] { separator }, StringSplitOptions.None);
                // OLE DB parameters are positional, so one "?" is added per value. A row whose
                // field count differs from the header's makes the insert throw.
                string _imp = "Insert into [" + filename + "] (" + head + ") VALUES(" + string.Join(",", values.Select(v => "?")) + ")";
                oc.CommandText = _imp;
                oc.Parameters.Clear();
                foreach (string value in values)
                {
                  oc.Parameters.AddWithValue("?", value);
                }
                oc.ExecuteNonQuery();
              }
              largerow++;
            }
            conn.Close();
            sr.Close();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(line);
        MessageBox.Show(ex.Message.ToString());
        // The Log subfolder under `path` must already exist, or CreateText throws inside the
        // handler.
        using (StreamWriter sw = System.IO.File.CreateText(errorlog + "\\ErrorLog_" + formatted + ".log"))
        {
          sw.WriteLine(ex.Message.ToString());
        }
      }
    }
  }
}
