/*
 * Lists active customers who have settlement records, showing each one's opening balance, total
 * debit, total credit and remaining amount. It also lets the user edit and save opening balances
 * and send balance messages to ticked customers by text or WhatsApp. On load the form reads the
 * session and firm from its owner's title, adds three grid columns, fills the grid through DGVBIND
 * and reads the default message type from a stored procedure. Session and firm scope every balance
 * query and write. All handlers address grid cells by fixed column index, so load must finish
 * before any button is used. Saving writes each ticked row and then rebinds the grid so the totals
 * are recomputed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Resources;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using POS.CLASS;


namespace POS
{
  /// <summary>
  /// Form whose grid columns 0 to 7 come from InitializeComponent and whose columns 8 to 10 are
  /// inserted at load; every handler reads cells by these positions.
  /// </summary>
  public class CustomerBalance : Form
  {
    private SqlConnection con;
    private SqlCommand cmd;
    private SqlDataAdapter da;
    private DataTable dt;
    private DataSet ds;
    private TextBox tbdr;
    private TextBox tbcr;
    /// <summary>
    /// Holds the digits-dash-digits text taken from the owner's title at load, for example "12-13".
    /// It is passed as the session filter to every opening-balance and settlement query and write.
    /// </summary>
    private string session;
    /// <summary>
    /// Holds the text between "-&gt;" and "-@-" in the owner's title, trimmed. It is used as the
    /// firm filter alongside the session.
    /// </summary>
    private string firm;
    /// <summary>
    /// Scratch values for the row DGVBIND is filling: the opening balance type and amount read for
    /// that customer, or "Dr" and "0.00" when no record exists.
    /// </summary>
    private string dgvopnbaltype;
    private string dgvopnbal;
    private IContainer components;
    private DataGridView dgvCustBalance;
    private Button btnSetOpnBalance;
    private Button btnClose;
    private TextBox txtMessage;
    private Button btnSENDWHATSAPP;
    private Label label1;
    private Button btnSENDTEXTMESSAGE;
    private CheckBox chkAmount;
    private CheckBox chkCustName;
    private CheckBox chkWSELECT;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column7;
    private DataGridViewComboBoxColumn Column3;
    private DataGridViewTextBoxColumn Column6;
    private DataGridViewTextBoxColumn Column4;
    private DataGridViewTextBoxColumn Column8;
    private DataGridViewTextBoxColumn Column5;
    private CheckBox chkFirm;
    private DataLAccess dlac = new DataLAccess();
    /// <summary>
    /// Set at load from the stored procedure's output parameter. The WhatsApp button compares it
    /// with "Whats App Automation" to choose a sender, and it is passed to every sender call.
    /// </summary>
    private string defmsgtype = "";

    /// <summary>
    /// Drops any message whose code is 274 and whose WParam, with its low four bits masked off
    /// (65520 clears them), equals 61456. Every other message goes on to the base handler.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      if( m.Msg == 274 && ( (int) m.WParam & 65520 ) == 61456 )
        return;
      base.WndProc(ref m);
    }

    /// <summary>
    /// Needs Owner to be set. Without an owner, the first line throws and the general handler shows
    /// the error, leaving session, firm and the grid empty.
    /// </summary>
    private void CustomerBalance_Load(object sender, EventArgs e)
    {
      try
      {
        string str1 = this.Owner.Text;
        // When "--" is absent, IndexOf returns -1, so the +1 makes the search start from the whole
        // title.
        string input1 = str1.Substring(str1.IndexOf("--") + 1);
        // Takes the first run of digits, a dash and more digits, for example "12-13" from
        // "x--12-13". If nothing matches, session becomes an empty string.
        Match match1 = new Regex("(\\d+)[-](\\d+)").Match(input1);
        this.session = match1.Value;
        Match match2 = Regex.Match(str1, "->(.*?)-@-");
        this.firm = match2.Groups[1].Value.Trim();
        this.dlac.CreateConnection();
        // Builds a separate connection from the shared connection string. This form opens and
        // closes its own connection around each command.
        this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
        DataGridViewCheckBoxColumn viewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
        // Columns 0 to 7 already exist, so the new columns land at 8 (the flag SetOpnBalance
        // checks), 9 (the flag the send buttons check) and 10 (the send result). They must be
        // inserted before DGVBIND, which writes into indexes 8 and 9.
        this.dgvCustBalance.Columns.Insert(8, viewCheckBoxColumn1);
        viewCheckBoxColumn1.HeaderText = "Active Opn. Bal";
        viewCheckBoxColumn1.Width = 70;
        DataGridViewCheckBoxColumn viewCheckBoxColumn2 = new DataGridViewCheckBoxColumn();
        this.dgvCustBalance.Columns.Insert(9, viewCheckBoxColumn2);
        viewCheckBoxColumn2.HeaderText = "Send Text/WhatsApp";
        viewCheckBoxColumn2.Width = 107;
        DataGridViewTextBoxColumn viewTextBoxColumn = new DataGridViewTextBoxColumn();
        this.dgvCustBalance.Columns.Insert(10, viewTextBoxColumn);
        viewTextBoxColumn.HeaderText = "Status";
        viewTextBoxColumn.Width = 70;
        this.DGVBIND();
        // Runs after binding so the inserted columns are also made unsortable. Sorting would not
        // change the cell indexes the handlers read, but it would reorder the rows.
        foreach( DataGridViewColumn dataGridViewColumn in this.dgvCustBalance.Columns )
          dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.cmd = new SqlCommand("CALLDEFAULTMSGTYPE", this.con);
        this.cmd.CommandType = CommandType.StoredProcedure;
        // Output-parameter pattern: the value is read only after ExecuteNonQuery completes.
        this.cmd.Parameters.AddWithValue("@DefMsg", "1");
        this.cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
        this.cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
        this.con.Open();
        this.cmd.ExecuteNonQuery();
        this.con.Close();
        this.defmsgtype = this.cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
        this.ActiveControl = this.txtMessage;
      }
      catch( SqlException ex )
      {
        MessageBox.Show(ex.Message, "Error - 91", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch( Exception ex )
      {
        MessageBox.Show(ex.Message, "Error - 95", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      finally
      {
        // The null check covers a failure before the connection object was created, for example in
        // CreateConnection.
        if( this.con != null )
        {
          this.con.Close();
        }
      }
    }

    /// <summary>
    /// Reloads the customer list and computes every row's figures with three queries per customer,
    /// so its cost grows with the customer count. Fill opens and closes the connection itself when
    /// it is closed. When the list query returns no rows, the grid is left exactly as it was.
    /// </summary>
    private void DGVBIND()
    {
      try
      {
        this.dgvCustBalance.ClearSelection();
        // The inner join keeps only customers with at least one settlement row. GROUP BY collapses
        // the many settlement rows to one row per customer.
        this.da = new SqlDataAdapter("select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from APOS_Customer INNER JOIN APOS_AR_CustSettlement on APOS_Customer.Cust_Code=APOS_AR_CustSettlement.Cust_Code where APOS_Customer.Cust_Status='Active' Group by APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo Order by APOS_Customer.Cust_Code", this.con);
        this.dt = new DataTable();
        this.da.Fill(this.dt);
        if( this.dt.Rows.Count > 0 )
        {
          // Turns auto-generation off and maps the first three designer columns by
          // DataPropertyName. Without this, binding would append new columns and shift every fixed
          // index the handlers use.
          this.dgvCustBalance.AutoGenerateColumns = false;
          this.dgvCustBalance.Columns[0].Name = "Cust_Code";
          this.dgvCustBalance.Columns[0].DataPropertyName = "Cust_Code";
          this.dgvCustBalance.Columns[1].Name = "Cust_Name";
          this.dgvCustBalance.Columns[1].DataPropertyName = "Cust_Name";
          this.dgvCustBalance.Columns[2].Name = "Cust_MobileNo";
          this.dgvCustBalance.Columns[2].DataPropertyName = "Cust_MobileNo";
          this.dgvCustBalance.DataSource = this.dt;
          for( int index = 0; index < this.dgvCustBalance.Rows.Count; ++index )
          {
            // The first query reads the opening balance whether or not it is active, so an
            // inactive balance still shows in columns 3 and 4 for editing.
            this.da = new SqlDataAdapter("select OpnBalType, CASE WHEN OpnBalType='Dr' then (ISNULL(OpnDebit, 0)) ELSE (ISNULL(OpnCredit, 0)) END as OpnBal from APOS_SCOpnBal where OpnSCCode=@OpnSCCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm", this.con);
            this.da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString());
            this.da.SelectCommand.Parameters.AddWithValue("@OpnSession", this.session);
            this.da.SelectCommand.Parameters.AddWithValue("@OpnFirm", this.firm);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if( this.ds.Tables[0].Rows.Count > 0 )
            {
              this.dgvopnbaltype = this.ds.Tables[0].Rows[0]["OpnBalType"].ToString();
              this.dgvopnbal = this.ds.Tables[0].Rows[0]["OpnBal"].ToString();
            }
            else
            {
              this.dgvopnbaltype = "Dr";
              this.dgvopnbal = "0.00";
            }
            string str1 = "0.00";
            string str2 = "0.00";
            string str3 = "0.00";
            string str4 = "0.00";
            string str5 = "0.00";
            double num = 0.0;
            // The second query counts the opening debit and credit only while OpnActive is
            // "Active". An inactive opening balance is shown in the grid but left out of the
            // totals.
            this.da = new SqlDataAdapter("select OpnDebit,OpnCredit from APOS_SCOpnBal where OpnSCCode=@OpnSCCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm", this.con);
            this.da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString());
            this.da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
            this.da.SelectCommand.Parameters.AddWithValue("@OpnSession", this.session);
            this.da.SelectCommand.Parameters.AddWithValue("@OpnFirm", this.firm);
            this.ds = new DataSet();
            this.da.Fill(this.ds, "APOS_SCOpnBal");
            if( this.ds.Tables["APOS_SCOpnBal"].Rows.Count > 0 )
            {
              // A DBNull column turns into an empty string through ToString, which the
              // IsNullOrEmpty test maps to "0.00".
              str1 = string.IsNullOrEmpty(this.ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnDebit"].ToString()) ? "0.00" : this.ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnDebit"].ToString();
              str2 = string.IsNullOrEmpty(this.ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnCredit"].ToString()) ? "0.00" : this.ds.Tables["APOS_SCOpnBal"].Rows[0]["OpnCredit"].ToString();
            }
            else
            {
              str1 = "0.00";
              str2 = "0.00";
            }
            // An aggregate with no GROUP BY always returns one row, and the ISNULL wrappers make
            // each sum 0 when the customer has no matching rows. Cancelled entries are excluded.
            this.da = new SqlDataAdapter("select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),CR),0)),0) as CAMT from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Status<>'Cancelled' and Session=@Session and Firm=@Firm", this.con);
            this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString());
            this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
            this.ds = new DataSet();
            this.da.Fill(this.ds);
            if( this.ds.Tables[0].Rows.Count > 0 )
            {
              str3 = Convert.ToDouble(this.ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
              str4 = Convert.ToDouble(this.ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
            }
            else
            {
              str3 = "0.00";
              str4 = "0.00";
            }
            // The debit total is settlement DR plus opening debit, and the credit total is
            // settlement CR plus opening credit. Example: opening debit 100, DR 500, CR 350,
            // opening credit 0 gives 600 against 350.
            double num1 = Convert.ToDouble(str3) + Convert.ToDouble(str1);
            num = Convert.ToDouble(str4) + Convert.ToDouble(str2);
            // The larger side names the result. The example above gives "250.00 Dr". Equal totals
            // give "0.00 Dr", and credit 700 against debit 600 gives "100.00 Cr".
            if( num1 < num )
              str5 = (Convert.ToDouble(str4) + Convert.ToDouble(str2) - Convert.ToDouble(str3) - Convert.ToDouble(str1)).ToString("0.00") + " Cr";
            else
              str5 = (Convert.ToDouble(str3) + Convert.ToDouble(str1) - Convert.ToDouble(str4) - Convert.ToDouble(str2)).ToString("0.00") + " Dr";
            this.dgvCustBalance[3, index].Value = this.dgvopnbaltype;
            this.dgvCustBalance[4, index].Value = this.dgvopnbal;
            this.dgvCustBalance[5, index].Value = (Convert.ToDouble(str3) + Convert.ToDouble(str1)).ToString("0.00");
            this.dgvCustBalance[6, index].Value = (Convert.ToDouble(str4) + Convert.ToDouble(str2)).ToString("0.00");
            this.dgvCustBalance[7, index].Value = str5;
            // Every reloaded row starts ticked for saving and for sending, whatever chkWSELECT
            // currently shows.
            this.dgvCustBalance[8, index].Value = true;
            this.dgvCustBalance[9, index].Value = true;
          }
        }
      }
      catch( SqlException ex )
      {
        MessageBox.Show(ex.Message, "Error - 223", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch( Exception ex )
      {
        MessageBox.Show(ex.Message, "Error - 227", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      finally
      {
        this.con.Close();
      }
    }

    /// <summary>
    /// For each row ticked in column 8, it updates the customer's opening balance for this session
    /// and firm if one exists, and inserts it otherwise. It then rebinds the grid. No transaction
    /// is used, so rows written before an exception stay written.
    /// </summary>
    private void btnSetOpnBalance_Click(object sender, EventArgs e)
    {
      try
      {
        if( this.dgvCustBalance.Rows.Count <= 0 )
        {
          MessageBox.Show("Must be one value in Data");
        }
        else
        {
          for( int index = 0; index < this.dgvCustBalance.Rows.Count; ++index )
          {
            if( Convert.ToBoolean(this.dgvCustBalance.Rows[index].Cells[8].Value) )
            {
              this.da = new SqlDataAdapter("select OpnBalType from APOS_SCOpnBal where OpnSCCode=@OpnSCCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm", this.con);
              this.da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString());
              this.da.SelectCommand.Parameters.AddWithValue("@OpnSession", this.session);
              this.da.SelectCommand.Parameters.AddWithValue("@OpnFirm", this.firm);
              this.ds = new DataSet();
              // "APOS_Supplier_Payment" is only the local DataSet table name here. The query reads
              // APOS_SCOpnBal.
              this.da.Fill(this.ds, "APOS_Supplier_Payment");
              if( this.ds.Tables["APOS_Supplier_Payment"].Rows.Count > 0 )
              {
                // The update changes type, amounts and the modified date but leaves OpnActive as
                // it was. A row saved while inactive stays out of the totals.
                this.cmd = new SqlCommand("update APOS_SCOpnBal set OpnBalType=@OpnBalType,OpnDebit=@OpnDebit,OpnCredit=@OpnCredit,OpnMDate=@OpnMDate where OpnSCCode=@OpnSCCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm", this.con);
                this.cmd.Parameters.AddWithValue("@OpnBalType", this.dgvCustBalance.Rows[index].Cells[3].FormattedValue.ToString());
                // The amount in column 4 goes to OpnDebit only when column 3 is "Dr", and to
                // OpnCredit only when it is "Cr". The other field gets zero. Example: type Cr with
                // 75 stores debit 0 and credit 75. An empty cell stores 0, and non-numeric text
                // makes Convert.ToDecimal throw.
                this.cmd.Parameters.AddWithValue("@OpnDebit", this.dgvCustBalance.Rows[index].Cells[3].FormattedValue.ToString().Equals("Dr") ? (this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString()) : Decimal.Zero) : Decimal.Zero);
                this.cmd.Parameters.AddWithValue("@OpnCredit", this.dgvCustBalance.Rows[index].Cells[3].FormattedValue.ToString().Equals("Cr") ? (this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString()) : Decimal.Zero) : Decimal.Zero);
                this.cmd.Parameters.AddWithValue("@OpnSCCode", this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString());
                this.cmd.Parameters.AddWithValue("@OpnMDate", DateTime.Now.Date);
                this.cmd.Parameters.AddWithValue("@OpnSession", this.session);
                this.cmd.Parameters.AddWithValue("@OpnFirm", this.firm);
                this.con.Open();
                this.cmd.ExecuteNonQuery();
                this.con.Close();
              }
              else
              {
                // New records are marked "Active" with type "Customer", so they count in the
                // totals straight after the rebind.
                this.cmd = new SqlCommand("insert into APOS_SCOpnBal(OpnType,OpnSCCode,OpnBalType,OpnDebit,OpnCredit,OpnFirm,OpnSession,OpnActive,OpnDate)values(@OpnType,@OpnSCCode,@OpnBalType,@OpnDebit,@OpnCredit,@OpnFirm,@OpnSession,@OpnActive,@OpnDate)", this.con);
                this.cmd.Parameters.AddWithValue("@OpnType", "Customer");
                this.cmd.Parameters.AddWithValue("@OpnSCCode", this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString());
                this.cmd.Parameters.AddWithValue("@OpnBalType", this.dgvCustBalance.Rows[index].Cells[3].FormattedValue.ToString());
                this.cmd.Parameters.AddWithValue("@OpnDebit", this.dgvCustBalance.Rows[index].Cells[3].FormattedValue.ToString().Equals("Dr") ? (this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString()) : Decimal.Zero) : Decimal.Zero);
                this.cmd.Parameters.AddWithValue("@OpnCredit", this.dgvCustBalance.Rows[index].Cells[3].FormattedValue.ToString().Equals("Cr") ? (this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString().Length > 0 ? Convert.ToDecimal(this.dgvCustBalance.Rows[index].Cells[4].FormattedValue.ToString()) : Decimal.Zero) : Decimal.Zero);
                this.cmd.Parameters.AddWithValue("@OpnFirm", this.firm);
                this.cmd.Parameters.AddWithValue("@OpnSession", this.session);
                this.cmd.Parameters.AddWithValue("@OpnActive", "Active");
                this.cmd.Parameters.AddWithValue("@OpnDate", DateTime.Now.Date);
                this.con.Open();
                this.cmd.ExecuteNonQuery();
                this.con.Close();
              }
            }
          }
          // The rebind recomputes debit, credit and remaining amount from the saved values. It
          // also resets columns 8 and 9 to ticked.
          this.DGVBIND();
          MessageBox.Show("Record Saved Successfully");
        }
      }
      catch( SqlException ex )
      {
        MessageBox.Show(ex.Message, "Error - 316", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch( Exception ex )
      {
        MessageBox.Show(ex.Message, "Error - 320", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      finally
      {
        this.con.Close();
      }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      if( MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK )
        return;
      this.Close();
    }

    /// <summary>
    /// The grid reuses its editing control between cells, so the handler is detached first to keep
    /// it from piling up. It is attached again only for column 4, the opening balance amount, whose
    /// text is cleared when editing starts.
    /// </summary>
    private void dgvCustBalance_EditingControlShowing(
      object sender,
      DataGridViewEditingControlShowingEventArgs e)
    {
      e.Control.KeyPress -= new KeyPressEventHandler(this.Column2_KeyPress);
      if( this.dgvCustBalance.CurrentCell.ColumnIndex != 4 )
        return;
      this.tbcr = e.Control as TextBox;
      if( this.tbcr == null )
        return;
      this.tbcr.Text = "";
      this.tbcr.KeyPress += new KeyPressEventHandler(this.Column2_KeyPress);
    }

    /// <summary>
    /// Same key filter as Column2_KeyPress, applied to tbdr's text.
    /// </summary>
    private void Column1_KeyPress(object sender, KeyPressEventArgs e)
    {
      if( e.KeyChar == '.' && this.tbdr.Text.Contains(".") )
      {
        e.Handled = true;
      }
      else
      {
        if( char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.' )
          return;
        e.Handled = true;
      }
    }

    /// <summary>
    /// Lets through control keys, digits and a single decimal point. A second "." is rejected when
    /// the text already holds one. Pasted text is not filtered.
    /// </summary>
    private void Column2_KeyPress(object sender, KeyPressEventArgs e)
    {
      if( e.KeyChar == '.' && this.tbcr.Text.Contains(".") )
      {
        e.Handled = true;
      }
      else
      {
        if( char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.' )
          return;
        e.Handled = true;
      }
    }

    /// <summary>
    /// KeyPreview is on, so Escape reaches this handler from any control on the form.
    /// </summary>
    private void CustomerBalance_KeyDown(object sender, KeyEventArgs e)
    {
      if( e.KeyCode != Keys.Escape )
        return;
      if( MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK )
        return;
      this.Close();
    }

    /// <summary>
    /// Clears the selection that binding leaves behind.
    /// </summary>
    private void dgvCustBalance_DataBindingComplete(
      object sender,
      DataGridViewBindingCompleteEventArgs e)
    {
      this.dgvCustBalance.ClearSelection();
    }

    /// <summary>
    /// For each row with column 9 ticked and a non-empty contact number, it sends the customer
    /// code, name, number, remaining amount text (column 7) and the message box to a sender. The
    /// returned text goes into the Status column. The WhatsApp sender is used only when defmsgtype
    /// equals "Whats App Automation"; otherwise the text-message sender is used. Any exception ends
    /// the loop with no message shown.
    /// </summary>
    private void btnSENDWHATSAPP_Click(object sender, EventArgs e)
    {
      try
      {
        if( string.IsNullOrEmpty(this.txtMessage.Text.Trim()) )
        {
          MessageBox.Show("MESSAGE SHOULDN'T EMPTY");
          this.txtMessage.Focus();
        }
        else if( this.defmsgtype.Equals("Whats App Automation") )
        {
          for( int index = 0; index < this.dgvCustBalance.Rows.Count; ++index )
          {
            if( Convert.ToBoolean(this.dgvCustBalance.Rows[index].Cells[9].Value) && !string.IsNullOrEmpty(this.dgvCustBalance.Rows[index].Cells[2].FormattedValue.ToString()) )
            {
              string str = WHATSAPPAUTOMATION.SendSuppCustBalSms(this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[1].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[2].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[7].FormattedValue.ToString(), this.txtMessage, this.defmsgtype, this.firm, this.session);
              this.dgvCustBalance.Rows[index].Cells[10].Value = str;
            }
          }
        }
        else
        {
          for( int index = 0; index < this.dgvCustBalance.Rows.Count; ++index )
          {
            if( Convert.ToBoolean(this.dgvCustBalance.Rows[index].Cells[9].Value) && !string.IsNullOrEmpty(this.dgvCustBalance.Rows[index].Cells[2].FormattedValue.ToString()) )
            {
              string str = SMSSUPPCUSTBALANCE.SendSuppBalSms(this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[1].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[2].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[7].FormattedValue.ToString(), this.txtMessage, this.defmsgtype, this.firm, this.session);
              this.dgvCustBalance.Rows[index].Cells[10].Value = str;
            }
          }
        }
      }
      catch( Exception ex )
      {
      }
    }

    /// <summary>
    /// Always uses the text-message sender, whatever the default message type. Row selection and
    /// status handling match the WhatsApp button.
    /// </summary>
    private void btnSENDTEXTMESSAGE_Click(object sender, EventArgs e)
    {
      try
      {
        if( string.IsNullOrEmpty(this.txtMessage.Text.Trim()) )
        {
          MessageBox.Show("MESSAGE SHOULDN'T EMPTY");
          this.txtMessage.Focus();
        }
        else
        {
          for( int index = 0; index < this.dgvCustBalance.Rows.Count; ++index )
          {
            if( Convert.ToBoolean(this.dgvCustBalance.Rows[index].Cells[9].Value) && !string.IsNullOrEmpty(this.dgvCustBalance.Rows[index].Cells[2].FormattedValue.ToString()) )
            {
              string str = SMSSUPPCUSTBALANCE.SendSuppBalSms(this.dgvCustBalance.Rows[index].Cells[0].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[1].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[2].FormattedValue.ToString(), this.dgvCustBalance.Rows[index].Cells[7].FormattedValue.ToString(), this.txtMessage, this.defmsgtype, this.firm, this.session);
              this.dgvCustBalance.Rows[index].Cells[10].Value = str;
            }
          }
        }
      }
      catch( Exception ex )
      {
      }
    }

    /// <summary>
    /// Appends the token at the end of the message, then clears the box. Clearing it raises this
    /// event again, which the Checked guard ends at once, so each tick adds the token once.
    /// </summary>
    private void chkAmount_CheckedChanged(object sender, EventArgs e)
    {
      if( !this.chkAmount.Checked )
        return;
      this.txtMessage.Text += "{Amount}";
      this.chkAmount.Checked = false;
    }

    private void chkCustName_CheckedChanged(object sender, EventArgs e)
    {
      if( !this.chkCustName.Checked )
        return;
      this.txtMessage.Text += "{CustName}";
      this.chkCustName.Checked = false;
    }

    private void chkFirm_CheckedChanged(object sender, EventArgs e)
    {
      if( !this.chkFirm.Checked )
        return;
      this.txtMessage.Text += "{Firm}";
      this.chkFirm.Checked = false;
    }

    /// <summary>
    /// Ticks or unticks column 9 on every row to match the box. The designer sets the box checked
    /// before attaching this handler, so no event fires at startup.
    /// </summary>
    private void chkWSELECT_CheckedChanged(object sender, EventArgs e)
    {
      if( this.chkWSELECT.Checked )
      {
        for( int index = 0; index < this.dgvCustBalance.Rows.Count; ++index )
          this.dgvCustBalance.Rows[index].Cells[9].Value = true;
      }
      if( this.chkWSELECT.Checked )
        return;
      for( int index = 0; index < this.dgvCustBalance.Rows.Count; ++index )
        this.dgvCustBalance.Rows[index].Cells[9].Value = false;
    }

    protected override void Dispose(bool disposing)
    {
      if( disposing && this.components != null )
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Grid column order sets the indexes used everywhere: 0 code, 1 name, 2 contact number, 3
    /// Dr/Cr combo, 4 editable opening amount, 5 debit, 6 credit, 7 remaining amount. Columns 8 to
    /// 10 are added at load.
    /// </summary>
    private void InitializeComponent()
    {
      DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (CustomerBalance));
      this.dgvCustBalance = new DataGridView();
      this.Column1 = new DataGridViewTextBoxColumn();
      this.Column2 = new DataGridViewTextBoxColumn();
      this.Column7 = new DataGridViewTextBoxColumn();
      this.Column3 = new DataGridViewComboBoxColumn();
      this.Column6 = new DataGridViewTextBoxColumn();
      this.Column4 = new DataGridViewTextBoxColumn();
      this.Column8 = new DataGridViewTextBoxColumn();
      this.Column5 = new DataGridViewTextBoxColumn();
      this.txtMessage = new TextBox();
      this.label1 = new Label();
      this.btnSENDWHATSAPP = new Button();
      this.chkAmount = new CheckBox();
      this.chkCustName = new CheckBox();
      this.chkWSELECT = new CheckBox();
      this.chkFirm = new CheckBox();
      this.btnSENDTEXTMESSAGE = new Button();
      this.btnClose = new Button();
      this.btnSetOpnBalance = new Button();
      ((ISupportInitialize) this.dgvCustBalance).BeginInit();
      this.SuspendLayout();
      this.dgvCustBalance.AllowUserToAddRows = false;
      this.dgvCustBalance.AllowUserToDeleteRows = false;
      this.dgvCustBalance.AllowUserToResizeRows = false;
      gridViewCellStyle1.BackColor = Color.FromArgb(byte.MaxValue, 224, 192);
      gridViewCellStyle1.Font = new Font("Arial Unicode MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      gridViewCellStyle1.ForeColor = SystemColors.WindowText;
      gridViewCellStyle1.SelectionBackColor = Color.FromArgb(byte.MaxValue, 192, 192);
      gridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
      this.dgvCustBalance.AlternatingRowsDefaultCellStyle = gridViewCellStyle1;
      this.dgvCustBalance.BackgroundColor = SystemColors.ControlLightLight;
      gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
      gridViewCellStyle2.BackColor = Color.FromArgb(192, byte.MaxValue, 192);
      gridViewCellStyle2.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      gridViewCellStyle2.ForeColor = SystemColors.WindowText;
      gridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      gridViewCellStyle2.WrapMode = DataGridViewTriState.True;
      this.dgvCustBalance.ColumnHeadersDefaultCellStyle = gridViewCellStyle2;
      this.dgvCustBalance.ColumnHeadersHeight = 45;
      this.dgvCustBalance.Columns.AddRange(this.Column1, this.Column2, this.Column7, this.Column3, this.Column6, this.Column4, this.Column8, this.Column5);
      gridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
      gridViewCellStyle3.BackColor = Color.Azure;
      gridViewCellStyle3.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      gridViewCellStyle3.ForeColor = SystemColors.ControlText;
      gridViewCellStyle3.SelectionBackColor = Color.FromArgb(byte.MaxValue, 192, 192);
      gridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
      gridViewCellStyle3.WrapMode = DataGridViewTriState.False;
      this.dgvCustBalance.DefaultCellStyle = gridViewCellStyle3;
      this.dgvCustBalance.EnableHeadersVisualStyles = false;
      this.dgvCustBalance.GridColor = Color.LightBlue;
      this.dgvCustBalance.Location = new Point(2, 135);
      this.dgvCustBalance.Margin = new Padding(3, 4, 3, 4);
      this.dgvCustBalance.Name = "dgvCustBalance";
      this.dgvCustBalance.RowHeadersWidth = 20;
      this.dgvCustBalance.ScrollBars = ScrollBars.Vertical;
      this.dgvCustBalance.Size = new Size(1168, 462);
      this.dgvCustBalance.TabIndex = 0;
      this.dgvCustBalance.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvCustBalance_DataBindingComplete);
      this.dgvCustBalance.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvCustBalance_EditingControlShowing);
      gridViewCellStyle4.BackColor = Color.Azure;
      gridViewCellStyle4.ForeColor = SystemColors.WindowText;
      gridViewCellStyle4.SelectionBackColor = Color.FromArgb(byte.MaxValue, 192, 192);
      gridViewCellStyle4.SelectionForeColor = SystemColors.WindowText;
      this.Column1.DefaultCellStyle = gridViewCellStyle4;
      this.Column1.HeaderText = "Cust. Code";
      this.Column1.Name = "Column1";
      this.Column1.ReadOnly = true;
      this.Column1.Resizable = DataGridViewTriState.False;
      this.Column1.Width = 110;
      this.Column2.HeaderText = "Cust. Name";
      this.Column2.Name = "Column2";
      this.Column2.ReadOnly = true;
      this.Column2.Width = 230;
      this.Column7.HeaderText = "Contact No.";
      this.Column7.Name = "Column7";
      this.Column7.ReadOnly = true;
      this.Column7.Resizable = DataGridViewTriState.False;
      this.Column7.Width = 95;
      this.Column3.HeaderText = "Opn. Bal. Type";
      this.Column3.Items.AddRange(new object[2]
      {
        "Dr",
        "Cr"
      });
      this.Column3.Name = "Column3";
      this.Column3.Resizable = DataGridViewTriState.False;
      this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
      this.Column3.Width = 70;
      this.Column6.HeaderText = "Opn. Bal.";
      this.Column6.Name = "Column6";
      this.Column6.Resizable = DataGridViewTriState.False;
      this.Column6.Width = 88;
      this.Column4.HeaderText = "Debit";
      this.Column4.Name = "Column4";
      this.Column4.ReadOnly = true;
      this.Column4.Resizable = DataGridViewTriState.False;
      this.Column4.Width = 88;
      this.Column8.HeaderText = "Credit";
      this.Column8.Name = "Column8";
      this.Column8.ReadOnly = true;
      this.Column8.Resizable = DataGridViewTriState.False;
      this.Column8.Width = 88;
      this.Column5.HeaderText = "Rem. Amount";
      this.Column5.Name = "Column5";
      this.Column5.ReadOnly = true;
      this.Column5.Resizable = DataGridViewTriState.False;
      this.Column5.Width = 105;
      this.txtMessage.Location = new Point(86, 3);
      this.txtMessage.Multiline = true;
      this.txtMessage.Name = "txtMessage";
      this.txtMessage.Size = new Size(388, 128);
      this.txtMessage.TabIndex = 3;
      this.label1.AutoSize = true;
      this.label1.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label1.Location = new Point(3, 50);
      this.label1.Name = "label1";
      this.label1.Size = new Size(75, 19);
      this.label1.TabIndex = 28;
      this.label1.Text = "MESSAGE";
      this.btnSENDWHATSAPP.BackColor = SystemColors.ControlLightLight;
      this.btnSENDWHATSAPP.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSENDWHATSAPP.Image = Properties.Resources.whatsappimage;
      this.btnSENDWHATSAPP.ImageAlign = ContentAlignment.TopCenter;
      this.btnSENDWHATSAPP.Location = new Point(623, 79);
      this.btnSENDWHATSAPP.Name = "btnSENDWHATSAPP";
      this.btnSENDWHATSAPP.Size = new Size(145, 51);
      this.btnSENDWHATSAPP.TabIndex = 27;
      this.btnSENDWHATSAPP.Text = "SEND WHATSAPP";
      this.btnSENDWHATSAPP.TextAlign = ContentAlignment.BottomCenter;
      this.btnSENDWHATSAPP.UseVisualStyleBackColor = false;
      this.btnSENDWHATSAPP.Click += new EventHandler(this.btnSENDWHATSAPP_Click);
      this.chkAmount.AutoSize = true;
      this.chkAmount.Location = new Point(480, 4);
      this.chkAmount.Name = "chkAmount";
      this.chkAmount.Size = new Size(77, 22);
      this.chkAmount.TabIndex = 30;
      this.chkAmount.Text = "Amount";
      this.chkAmount.UseVisualStyleBackColor = true;
      this.chkAmount.CheckedChanged += new EventHandler(this.chkAmount_CheckedChanged);
      this.chkCustName.AutoSize = true;
      this.chkCustName.Location = new Point(480, 26);
      this.chkCustName.Name = "chkCustName";
      this.chkCustName.Size = new Size(98, 22);
      this.chkCustName.TabIndex = 31;
      this.chkCustName.Text = "Cust. Name";
      this.chkCustName.UseVisualStyleBackColor = true;
      this.chkCustName.CheckedChanged += new EventHandler(this.chkCustName_CheckedChanged);
      this.chkWSELECT.AutoSize = true;
      this.chkWSELECT.BackColor = Color.Green;
      this.chkWSELECT.Checked = true;
      this.chkWSELECT.CheckState = CheckState.Checked;
      this.chkWSELECT.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.chkWSELECT.ForeColor = Color.White;
      this.chkWSELECT.Location = new Point(1031, 110);
      this.chkWSELECT.Name = "chkWSELECT";
      this.chkWSELECT.Size = new Size(139, 20);
      this.chkWSELECT.TabIndex = 40;
      this.chkWSELECT.Text = "SELECT/UNSELECT";
      this.chkWSELECT.UseVisualStyleBackColor = false;
      this.chkWSELECT.CheckedChanged += new EventHandler(this.chkWSELECT_CheckedChanged);
      this.chkFirm.AutoSize = true;
      this.chkFirm.Location = new Point(480, 48);
      this.chkFirm.Name = "chkFirm";
      this.chkFirm.Size = new Size(55, 22);
      this.chkFirm.TabIndex = 41;
      this.chkFirm.Text = "Firm";
      this.chkFirm.UseVisualStyleBackColor = true;
      this.chkFirm.CheckedChanged += new EventHandler(this.chkFirm_CheckedChanged);
      this.btnSENDTEXTMESSAGE.BackColor = SystemColors.ControlLightLight;
      this.btnSENDTEXTMESSAGE.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSENDTEXTMESSAGE.Image = Properties.Resources.textmessageimage;
      this.btnSENDTEXTMESSAGE.ImageAlign = ContentAlignment.TopCenter;
      this.btnSENDTEXTMESSAGE.Location = new Point(479, 79);
      this.btnSENDTEXTMESSAGE.Name = "btnSENDTEXTMESSAGE";
      this.btnSENDTEXTMESSAGE.Size = new Size(145, 51);
      this.btnSENDTEXTMESSAGE.TabIndex = 29;
      this.btnSENDTEXTMESSAGE.Text = "SEND TEXT MESSAGE";
      this.btnSENDTEXTMESSAGE.TextAlign = ContentAlignment.BottomCenter;
      this.btnSENDTEXTMESSAGE.UseVisualStyleBackColor = false;
      this.btnSENDTEXTMESSAGE.Click += new EventHandler(this.btnSENDTEXTMESSAGE_Click);
      this.btnClose.BackColor = SystemColors.ButtonHighlight;
      this.btnClose.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnClose.Image = Properties.Resources.close_icon;
      this.btnClose.ImageAlign = ContentAlignment.TopCenter;
      this.btnClose.Location = new Point(1071, 26);
      this.btnClose.Margin = new Padding(3, 4, 3, 4);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(97, 51);
      this.btnClose.TabIndex = 2;
      this.btnClose.Text = "CLOSE";
      this.btnClose.TextAlign = ContentAlignment.BottomCenter;
      this.btnClose.UseVisualStyleBackColor = false;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.btnSetOpnBalance.BackColor = SystemColors.ButtonHighlight;
      this.btnSetOpnBalance.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSetOpnBalance.Image = Properties.Resources.ok;
      this.btnSetOpnBalance.ImageAlign = ContentAlignment.TopCenter;
      this.btnSetOpnBalance.Location = new Point(894, 26);
      this.btnSetOpnBalance.Margin = new Padding(3, 4, 3, 4);
      this.btnSetOpnBalance.Name = "btnSetOpnBalance";
      this.btnSetOpnBalance.Size = new Size(179, 51);
      this.btnSetOpnBalance.TabIndex = 1;
      this.btnSetOpnBalance.Text = "SET OPENING BALANCE";
      this.btnSetOpnBalance.TextAlign = ContentAlignment.BottomCenter;
      this.btnSetOpnBalance.UseVisualStyleBackColor = false;
      this.btnSetOpnBalance.Click += new EventHandler(this.btnSetOpnBalance_Click);
      this.AutoScaleDimensions = new SizeF(8f, 18f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.ButtonHighlight;
      this.ClientSize = new Size(1172, 601);
      this.Controls.Add(this.chkFirm);
      this.Controls.Add(this.chkWSELECT);
      this.Controls.Add(this.chkCustName);
      this.Controls.Add(this.chkAmount);
      this.Controls.Add(this.btnSENDTEXTMESSAGE);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnSENDWHATSAPP);
      this.Controls.Add(this.txtMessage);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnSetOpnBalance);
      this.Controls.Add(this.dgvCustBalance);
      this.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.KeyPreview = true;
      this.Margin = new Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.Name = "CustomerBalance";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "CUSTOMER BALANCE/PAYMENT";
      this.Load += new EventHandler(this.CustomerBalance_Load);
      this.KeyDown += new KeyEventHandler(this.CustomerBalance_KeyDown);
      ((ISupportInitialize) this.dgvCustBalance).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Builds the controls only. Data loading waits for the Load event, which needs Owner to be
    /// set.
    /// </summary>
    public CustomerBalance() => this.InitializeComponent();
  }
}
