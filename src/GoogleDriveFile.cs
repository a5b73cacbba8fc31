/*
 * Shows a dialog that lists files from a Google Drive account in a grid and lets the user download
 * one to a local backup folder or delete it permanently. On load, GoogleDriveFile_Load reads a
 * session and a firm from the owner window's title. Authorize then builds a Drive client through
 * GetDriveService and fills the grid through SearchFiles; the search button, F5 and each delete
 * run that same Authorize path. GetDriveService reads the Drive settings from the database on
 * every call, stores them in the form's fields, and returns null unless the feature is active, the
 * settings come back without an error text and an internet check passes. The grid's two designer
 * button columns come first, so the bound data columns land at indexes 2 to 4, and the click
 * handler relies on that layout.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Download;
using Google.Apis.Drive.v3;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Form whose working state is the database objects below and the settings GetDriveService
    /// copies into fields; session and firm must be set by Load before any database call.
    /// </summary>
    public class GoogleDriveFile : Form
    {
        /// <summary>
        /// Built once in the constructor; the stored procedure call opens and closes it around its
        /// own execution, while the adapter opens it for the length of Fill.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// cmd, da and ds are replaced on every GetDriveService call, so they hold only the latest
        /// query.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        string session;
        string firm;
        string machinename = "";
        string backupdbloc = "";
        /// <summary>
        /// These three hold decrypted values, or stay empty when the database returned an empty
        /// string.
        /// </summary>
        string gdrivefolderid = "";
        string oauthclientid = "";
        string oauthclientsecret = "";
        private DataGridView dgvGDRIVEFILE;
        private DataGridViewButtonColumn Download;
        private DataGridViewButtonColumn Delete;
        private Button btnGetFile;
        private TextBox txtSearchFile;
        private Label label3;
        private IContainer components;

        public GoogleDriveFile()
        {
            // CreateConnection must run first so SqlCon carries a connection string; the form
            // keeps its own SqlConnection built from that string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GoogleDriveFile_Load(object sender, EventArgs e)
        {
            // Owner must be set before the form loads, or reading its title throws. For a title
            // like 'Main --12-13 ->Firm A -@-', the substring starts at the second dash, the first
            // digits-dash-digits match gives session '12-13', and the trimmed text between '->'
            // and '-@-' gives firm 'Firm A'. With no '--', IndexOf gives -1 and the whole title is
            // searched; with no match, the value is an empty string.
            string header = this.Owner.Text;
            string subStr = header.Substring((header.IndexOf("--")) + 1);
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
            System.Text.RegularExpressions.Match match = rgx.Match(subStr);
            session = match.Value;
            string pattern = @"->(.*?)-@-";
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(header, pattern);
            firm = m.Groups[1].Value.Trim();

            // The machine name is a key for both stored procedures, so it must be set before
            // Authorize runs.
            machinename = System.Environment.MachineName;
            Authorize();
            txtSearchFile.Focus();
        }

        /// <summary>
        /// Builds a fresh Drive client and reloads the grid with the current search text; when
        /// GetDriveService returns null the grid is left as it was.
        /// </summary>
        private void Authorize()
        {
            DriveService service = GetDriveService();

            if (service != null)
            {
                SearchFiles(service, txtSearchFile.Text.Trim());
            }
        }

        private DriveService GetDriveService()
        {
            try
            {
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Backup to Google Drive");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", machinename);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // The comparison is exact and case sensitive, so only a value whose text is
                    // 'True' enables the feature.
                    if (ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        cmd = new SqlCommand("CALLFTPINFO", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ServerName", machinename);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // All settings come back as output parameters; the sizes set here cap how
                        // many characters of each value are read back.
                        cmd.Parameters.Add("@UserId", SqlDbType.VarChar, 50);
                        cmd.Parameters.Add("@Password", SqlDbType.VarChar, 135);
                        cmd.Parameters.Add("@DatabaseName", SqlDbType.VarChar, 50);
                        cmd.Parameters.Add("@FtpHost", SqlDbType.VarChar, 50);
                        cmd.Parameters.Add("@FtpPath", SqlDbType.VarChar, 50);
                        cmd.Parameters.Add("@FtpUid", SqlDbType.VarChar, 50);
                        cmd.Parameters.Add("@FtpPwd", SqlDbType.VarChar, 135);
                        cmd.Parameters.Add("@GDriveFolderId", SqlDbType.VarChar, 235);
                        cmd.Parameters.Add("@OAuthClientId", SqlDbType.VarChar, 235);
                        cmd.Parameters.Add("@OAuthClientSecret", SqlDbType.VarChar, 235);
                        cmd.Parameters.Add("@ReceiverMailId", SqlDbType.VarChar, 150);
                        cmd.Parameters.Add("@SenderMailId", SqlDbType.VarChar, 150);
                        cmd.Parameters.Add("@SenderPassword", SqlDbType.VarChar, 150);
                        cmd.Parameters.Add("@BackupPath", SqlDbType.VarChar, 80);
                        cmd.Parameters.Add("@PathLink", SqlDbType.VarChar, 110);
                        cmd.Parameters.Add("@BackupTime", SqlDbType.Int);
                        cmd.Parameters.Add("@Active", SqlDbType.VarChar, 135);
                        cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                        cmd.Parameters["@UserId"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@Password"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@DatabaseName"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@FtpHost"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@FtpPath"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@FtpUid"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@FtpPwd"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@GDriveFolderId"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@OAuthClientId"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@OAuthClientSecret"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@ReceiverMailId"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@SenderMailId"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@SenderPassword"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@BackupPath"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@PathLink"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@BackupTime"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@Active"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // An empty @TEXTRETURN is taken as success; any text there skips creating
                        // the client.
                        if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                        {
                            // Each stored value goes through Decrypt only when it is non-empty, so
                            // an empty setting stays an empty string.
                            gdrivefolderid = !string.IsNullOrEmpty(cmd.Parameters["@GDriveFolderId"].Value.ToString()) ? CLASS.EDLicense.Decrypt(cmd.Parameters["@GDriveFolderId"].Value.ToString()) : cmd.Parameters["@GDriveFolderId"].Value.ToString();
                            oauthclientid = !string.IsNullOrEmpty(cmd.Parameters["@OAuthClientId"].Value.ToString()) ? CLASS.EDLicense.Decrypt(cmd.Parameters["@OAuthClientId"].Value.ToString()) : cmd.Parameters["@OAuthClientId"].Value.ToString();
                            oauthclientsecret = !string.IsNullOrEmpty(cmd.Parameters["@OAuthClientSecret"].Value.ToString()) ? CLASS.EDLicense.Decrypt(cmd.Parameters["@OAuthClientSecret"].Value.ToString()) : cmd.Parameters["@OAuthClientSecret"].Value.ToString();
                            backupdbloc = cmd.Parameters["@BackupPath"].Value.ToString();
                            if (CheckInternetConnection())
                            {
                                string[] Scopes = { DriveService.Scope.Drive, DriveService.Scope.DriveFile };

                                string clientID = oauthclientid;
                                string secretkey = oauthclientsecret;

                                // Blocking on Result waits on the UI thread for the browser
                                // consent flow the first time. The token is then cached in the
                                // 'PTRBSToken' store under the user's application data, keyed by
                                // the Windows user name, so later calls reuse it. A failure here
                                // surfaces as AggregateException, which the grid click handler
                                // catches.
                                UserCredential credential = GoogleWebAuthorizationBroker.AuthorizeAsync(new ClientSecrets()
                                {
                                    ClientId = clientID,
                                    ClientSecret = secretkey
                                }, Scopes, Environment.UserName, CancellationToken.None, new FileDataStore("PTRBSToken", false)).Result;

                                // create service
                                return new DriveService(new BaseClientService.Initializer()
                                {
                                    HttpClientInitializer = credential,
                                    ApplicationName = "Billing Software",
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes any database, decryption or authorization error on to the caller.
                throw ex;
            }
            return null;
        }

        /// <summary>
        /// Lists Drive files and binds them to the grid; it returns null on every path, so the grid
        /// is its only output.
        /// </summary>
        public Google.Apis.Drive.v3.Data.File SearchFiles(DriveService _service, String query)
        {
            try
            {
                String pageToken = null;

                var request = _service.Files.List();
                // The search box text is passed unchanged as the Drive query, so it must use Drive
                // query syntax such as name contains 'invoice'; an empty box lists files with no
                // filter. A query Drive rejects throws and is shown by the catch below.
                if (!String.IsNullOrEmpty(query))
                {
                    request.Q = query;
                }
                request.Fields = "nextPageToken, files(id, name,parents,mimeType)";
                // The page token is always null and nextPageToken is never read, so only the first
                // page of results is shown.
                request.PageToken = pageToken;
                // List files.
                var files = request.Execute().Files;
                if (files.Count > 0)
                {
                    DataTable dt = new DataTable();
                    //Adding columns
                    dt.Columns.Add("File Name", typeof(string));
                    dt.Columns.Add("File Type", typeof(string));
                    dt.Columns.Add("File ID", typeof(string));
                    foreach (var files1 in files)
                    {
                        DataRow dr = dt.NewRow();
                        dr["File Name"] = files1.Name;
                        dr["File Type"] = files1.MimeType;
                        dr["File ID"] = files1.Id;
                        dt.Rows.Add(dr);
                    }
                    // Binding adds the three data columns after the two button columns: File Name
                    // at 2, File Type at 3, File ID at 4. Type and ID are hidden, but the click
                    // handler still reads the ID from cell 4.
                    dgvGDRIVEFILE.DataSource = dt;
                    dgvGDRIVEFILE.Columns[3].Visible = false;
                    dgvGDRIVEFILE.Columns[4].Visible = false;
                }
                else
                {
                    // Clearing the source removes rows left from an earlier search.
                    dgvGDRIVEFILE.DataSource = null;
                    MessageBox.Show("No file found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Handles clicks on the button columns: index 0 downloads and index 1 deletes; header
        /// clicks arrive with RowIndex -1 and are ignored.
        /// </summary>
        private void dgvGDRIVEFILE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            try
            {
                if (e.ColumnIndex == 0)//Download
                {
                    // A fresh client is built for each click, which also re-reads the settings and
                    // sets the backupdbloc used below.
                    DriveService service = GetDriveService();
                    if (service == null)
                    {
                        return;
                    }
                    var re = service.Files.Get(dgvGDRIVEFILE.Rows[e.RowIndex].Cells[4].FormattedValue.ToString());
                    var stream = new MemoryStream();
                    // Add a handler which will be notified on progress changes.
                    // It will notify on each chunk download and when the
                    // download is completed or failed.
                    re.MediaDownloader.ProgressChanged +=
                         (Google.Apis.Download.IDownloadProgress progress) =>
                         {
                             switch (progress.Status)
                             {
                                 case DownloadStatus.Downloading:
                                     {
                                         // Shows the running byte count in a message box for each
                                         // chunk reported.
                                         MessageBox.Show(progress.BytesDownloaded.ToString());
                                         break;
                                     }
                                 case DownloadStatus.Completed:
                                     {
                                         MessageBox.Show("Download complete.");
                                         break;
                                     }
                                 case DownloadStatus.Failed:
                                     {
                                         MessageBox.Show("Download failed.");
                                         break;
                                     }
                             }
                         };
                    // The file is written only after the whole download completes into memory; for
                    // backupdbloc 'D:\Backup\' and name 'a.bak' the target is 'D:\Backup\a.bak',
                    // replaced if it exists.
                    if (re.Download(stream).Status == DownloadStatus.Completed)
                    using (FileStream file = new FileStream(backupdbloc + dgvGDRIVEFILE.Rows[e.RowIndex].Cells[2].FormattedValue.ToString(), FileMode.Create, FileAccess.Write))
                    {
                        stream.WriteTo(file);
                    }
                }
                if (e.ColumnIndex == 1)//Delete
                {
                    var service = GetDriveService();

                    if (service == null)
                    {
                        throw new ArgumentNullException("service");
                    }

                    if (dgvGDRIVEFILE.Rows[e.RowIndex].Cells[4].FormattedValue.ToString() == null)
                    {
                        throw new ArgumentNullException(dgvGDRIVEFILE.Rows[e.RowIndex].Cells[4].FormattedValue.ToString());
                    }
                    // To permanently delete 
                    service.Files.Delete(dgvGDRIVEFILE.Rows[e.RowIndex].Cells[4].FormattedValue.ToString()).Execute();

                    // Reloads the grid so the deleted file's row disappears.
                    Authorize();
                }
            }
            catch (Exception ex)
            {
                // AggregateException comes from the blocking authorization call and is only
                // written to the console; any other error propagates out of the event handler.
                if (ex is AggregateException)
                {
                    Console.WriteLine("Credential Not found");
                }
                else
                {
                    throw;
                }
            }
        }

        private void btnGetFile_Click(object sender, EventArgs e)
        {
            Authorize();
        }

        /// <summary>
        /// Returns true if a response stream for the Google home page can be opened, and false on
        /// any exception, such as a timeout or a name lookup failure.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        private void GoogleDriveFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks for confirmation; OK closes the form and Cancel leaves it open.
                // KeyPreview lets this run even when a child control has focus.
                DialogResult dlg = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dlg == DialogResult.OK)
                {
                    Close();
                }
                else if (dlg == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F5)
            {
                // F5 reruns the search with the current text.
                Authorize();
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the two button columns are added before any data is bound, which fixes
        /// their indexes at 0 and 1 for the click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoogleDriveFile));
            this.dgvGDRIVEFILE = new System.Windows.Forms.DataGridView();
            this.Download = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnGetFile = new System.Windows.Forms.Button();
            this.txtSearchFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGDRIVEFILE)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvGDRIVEFILE
            // 
            this.dgvGDRIVEFILE.AllowUserToAddRows = false;
            this.dgvGDRIVEFILE.AllowUserToDeleteRows = false;
            this.dgvGDRIVEFILE.AllowUserToResizeRows = false;
            this.dgvGDRIVEFILE.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvGDRIVEFILE.BackgroundColor = System.Drawing.Color.Ivory;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGDRIVEFILE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvGDRIVEFILE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGDRIVEFILE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Download,
            this.Delete});
            this.dgvGDRIVEFILE.Location = new System.Drawing.Point(12, 39);
            this.dgvGDRIVEFILE.Name = "dgvGDRIVEFILE";
            this.dgvGDRIVEFILE.ReadOnly = true;
            this.dgvGDRIVEFILE.Size = new System.Drawing.Size(751, 411);
            this.dgvGDRIVEFILE.TabIndex = 3;
            this.dgvGDRIVEFILE.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGDRIVEFILE_CellClick);
            // 
            // Download
            // 
            this.Download.HeaderText = "Download";
            this.Download.Name = "Download";
            this.Download.ReadOnly = true;
            this.Download.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Download.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Download.Text = "Download";
            this.Download.UseColumnTextForButtonValue = true;
            this.Download.Width = 86;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "Delete";
            this.Delete.Name = "Delete";
            this.Delete.ReadOnly = true;
            this.Delete.Text = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            this.Delete.Width = 49;
            // 
            // btnGetFile
            // 
            this.btnGetFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGetFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetFile.Location = new System.Drawing.Point(678, 11);
            this.btnGetFile.Name = "btnGetFile";
            this.btnGetFile.Size = new System.Drawing.Size(85, 25);
            this.btnGetFile.TabIndex = 2;
            this.btnGetFile.Text = "Search File";
            this.btnGetFile.UseVisualStyleBackColor = false;
            this.btnGetFile.Click += new System.EventHandler(this.btnGetFile_Click);
            // 
            // txtSearchFile
            // 
            this.txtSearchFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchFile.Location = new System.Drawing.Point(135, 12);
            this.txtSearchFile.Name = "txtSearchFile";
            this.txtSearchFile.Size = new System.Drawing.Size(537, 23);
            this.txtSearchFile.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "Search File by Name";
            // 
            // GoogleDriveFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(776, 460);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnGetFile);
            this.Controls.Add(this.txtSearchFile);
            this.Controls.Add(this.dgvGDRIVEFILE);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GoogleDriveFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Google Drive File";
            this.Load += new System.EventHandler(this.GoogleDriveFile_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoogleDriveFile_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGDRIVEFILE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
