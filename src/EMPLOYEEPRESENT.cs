/*
 * Records daily employee attendance in a grid backed by SQL Server tables. The ADD click builds
 * four check-box columns (Present, Absent, Leave, Holiday) and two text columns. It then fills the
 * rows in one of two ways: from active employees, with everyone defaulted to Absent, or from rows
 * already stored for the picked date, with their flags restored. The Save click writes each row as
 * Y/N flags, first checking whether the date already has records, then inserting for a new date or
 * updating an existing one. Changing the ADD/MODIFY selection removes the built columns and
 * re-enables ADD, so the grid must be rebuilt before the next save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;

namespace POS
{
    public partial class EMPLOYEEPRESENT : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access object's
        /// connection string. Every query in this form runs through it, opened and closed around
        /// each command.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataTable dt;
        SqlDataReader readEmpAtt;
        /// <summary>
        /// p, a, l and h carry one row's Present, Absent, Leave and Holiday flags as "Y" or "N"
        /// between the grid and the SQL. time and modtime hold the save time as HH:mm text. smsg
        /// and sphno hold text collected by the save and load handlers.
        /// </summary>
        string p, a, l, h, modtime,time,smsg,sphno;
        /// <summary>
        /// The six column fields are created fresh on each ADD click and kept, so the
        /// selection-change handler can remove exactly those instances.
        /// </summary>
        DataGridViewCheckBoxColumn PRESENT;
        DataGridViewCheckBoxColumn ABSENT;
        DataGridViewCheckBoxColumn LEAVE;
        DataGridViewCheckBoxColumn HOLIDAY;
        DataGridViewTextBoxColumn EMPLOYEEID;
        DataGridViewTextBoxColumn EMPLOYEENAME;

        public EMPLOYEEPRESENT()
        {
            // CreateConnection runs first so that SqlCon exists when its connection string is
            // copied into this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void EMPLOYEEPRESENT_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the office phone number from the first PCS_INFO row whose User_Level is
                // 'T'. If no row matches, sphno stays null.
                string str4 = "select Office_PhoneNo from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(str4, con);
                ds = new DataSet();
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // is needed before it.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sphno = ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
            }
            catch (SqlException sqle)
            {
                // Errors are turned into text and discarded, so a failed lookup leaves the form
                // usable with sphno unset.
                sqle.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnADD_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling ADD stops a second click from inserting another set of the same six
                // columns. The ADD/MODIFY selection handler removes them and turns the button back
                // on.
                btnADD.Enabled = false;
                EMPLOYEEID = new DataGridViewTextBoxColumn();
                EMPLOYEENAME = new DataGridViewTextBoxColumn();
                PRESENT = new DataGridViewCheckBoxColumn();
                ABSENT = new DataGridViewCheckBoxColumn();
                LEAVE = new DataGridViewCheckBoxColumn();
                HOLIDAY = new DataGridViewCheckBoxColumn();
                EMPLOYEEID.HeaderText = @"EMPLOYEE ID";
                EMPLOYEEID.Width = 120;
                // Insert order matters. ID and name go to 0 and 1, then each check box pushes them
                // right, ending with Present 0, Absent 1, Leave 2, Holiday 3, ID 4, Name 5. Every
                // later cell index in this form relies on that layout.
                dgvAttendance.Columns.Insert(0, EMPLOYEEID);
                EMPLOYEENAME.HeaderText = @"EMPLOYEE NAME";
                EMPLOYEENAME.Width = 180;
                dgvAttendance.Columns.Insert(1, EMPLOYEENAME);
                PRESENT.HeaderText = @"PRESENT";
                PRESENT.Width = 60;
                dgvAttendance.Columns.Insert(0, PRESENT);
                ABSENT.HeaderText = @"ABSENT";
                ABSENT.Width = 60;
                dgvAttendance.Columns.Insert(1, ABSENT);
                LEAVE.HeaderText = @"LEAVE";
                LEAVE.Width = 60;
                dgvAttendance.Columns.Insert(2, LEAVE);
                HOLIDAY.HeaderText = @"HOLIDAY";
                HOLIDAY.Width = 60;
                dgvAttendance.Columns.Insert(3, HOLIDAY);

                // ADD mode lists every employee whose Status is 'Active'. The grid is only bound
                // when at least one such employee exists.
                if (cmbATYPE.Text.Trim().Equals("ADD"))
                {
                    string str1 = "select Employee_Id,Employee_Name from AUTO_Employee where Status='Active'";
                    da = new SqlDataAdapter(str1, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Setting DataPropertyName on the prebuilt text columns binds the query's
                        // two fields into cells 4 and 5.
                        dgvAttendance.Columns[4].DataPropertyName = "Employee_Id";
                        dgvAttendance.Columns[5].DataPropertyName = "Employee_Name";
                        dgvAttendance.DataSource = ds.Tables[0];
                        dgvAttendance.ClearSelection();
                    }

                    // Every row starts with Absent ticked, so a row left untouched is saved as
                    // absent.
                    for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                    {
                        ((DataGridViewCheckBoxCell)dgvAttendance.Rows[i].Cells[1]).Value = true;
                    }
                }
                if (cmbATYPE.Text.Trim().Equals("MODIFY"))
                {
                    // The date is sent as the picker's text and converted with SQL style 103,
                    // day/month/year. This relies on the short-date text being in dd/mm/yyyy
                    // order.
                    string str2 = "select Employee_Id,Employee_Name from AUTO_EmployeeAttendance where  Date=Convert(DateTime,@Date,103)";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                    ds = new DataSet();
                    dt = new DataTable();
                    da.Fill(ds);
                    // The same query fills both ds and dt. dt is what gets bound, while ds only
                    // serves the row-count check.
                    da.Fill(dt);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dgvAttendance.Columns[4].DataPropertyName = "Employee_Id";
                        dgvAttendance.Columns[5].DataPropertyName = "Employee_Name";
                        dgvAttendance.DataSource = dt;
                        dgvAttendance.ClearSelection();
                    }
                    // For each listed employee, a separate query fetches that day's flags. A box
                    // is ticked only when the stored value is exactly 'Y'; any other value unticks
                    // it. If no record is found, the row's boxes are left as they were.
                    for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                    {
                        string str3 = "select Present,Absent,Leave,Holiday from AUTO_EmployeeAttendance where Employee_Id=@Employee_Id and Date=Convert(DateTime,@Date,103)";
                        da = new SqlDataAdapter(str3, con);
                        // The ID is read back from cell 4, the bound Employee_Id column.
                        da.SelectCommand.Parameters.AddWithValue("@Employee_Id", Convert.ToString(dgvAttendance.Rows[i].Cells[4].Value));
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            p = ds.Tables[0].Rows[0]["Present"].ToString();
                            a = ds.Tables[0].Rows[0]["Absent"].ToString();
                            l = ds.Tables[0].Rows[0]["Leave"].ToString();
                            h = ds.Tables[0].Rows[0]["Holiday"].ToString();
                            if (p == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[0].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[0].Value = false;
                            }
                            if (a == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[1].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[1].Value = false;
                            }

                            if (l == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[2].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[2].Value = false;
                            }
                            if (h == "Y")
                            {
                                dgvAttendance.Rows[i].Cells[3].Value = true;
                            }
                            else
                            {
                                dgvAttendance.Rows[i].Cells[3].Value = false;
                            }
                        }
                    }
                }
            }
            catch (SqlException sqle)
            {
                // Any failure while building or filling the grid is discarded silently. The ADD
                // button stays disabled, and any columns already inserted remain.
                sqle.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both stamps are the current clock time as 24-hour text, for example 14:05. Only
                // time goes into inserts and only modtime into updates.
                time = DateTime.Now.ToString("HH:mm");
                modtime = DateTime.Now.ToString("HH:mm");
                if (cmbATYPE.Text.Trim().Equals("ADD"))
                {
                    // Checks whether the picked date already has any attendance rows. Here the
                    // date is passed as a DateTime parameter rather than as text.
                    con.Open();
                    string str = "select Date from AUTO_EmployeeAttendance where Date=@Date";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                    readEmpAtt = cmd.ExecuteReader();
                    // Only HasRows is read. Closing the connection next also closes this reader,
                    // which has to end before the same connection runs further commands.
                    string result = (readEmpAtt != null && readEmpAtt.HasRows) ? "HAVE" : "NO";
                    con.Close();
                    // A date that already has rows is refused here, so saving that date again must
                    // go through MODIFY.
                    if (result == "HAVE")
                    {
                        MessageBox.Show(@"Attendance Made Successfully.. You Can Only Modify");
                        return;
                    }
                    // Each flag is "Y" only for a ticked cell. A cell never touched holds null,
                    // which Convert.ToBoolean turns into false, so it is stored as "N".
                    for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[0].Value))
                        {
                            p = "Y";
                        }
                        else
                        {
                            p = "N";
                        }
                        if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[1].Value))
                        {
                            a = "Y";
                        }
                        else
                        {
                            a = "N";
                        }
                        if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[2].Value))
                        {
                            l = "Y";
                        }
                        else
                        {
                            l = "N";
                        }
                        if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[3].Value))
                        {
                            h = "Y";
                        }
                        else
                        {
                            h = "N";
                        }
                        // Each row is its own insert, opened and closed separately with no
                        // transaction. If one fails, the loop stops with the earlier rows kept and
                        // the error is shown, and from then on the date counts as saved.
                        string str1 = "insert into AUTO_EmployeeAttendance(Employee_Id,Employee_Name,Present,Absent,Leave,Holiday,Date,Time)values(@Employee_Id,@Employee_Name,@Present,@Absent,@Leave,@Holiday,@Date,@Time)";
                        cmd = new SqlCommand(str1, con);
                        cmd.Parameters.AddWithValue("@Employee_Id", dgvAttendance.Rows[i].Cells[4].Value);
                        cmd.Parameters.AddWithValue("@Employee_Name", dgvAttendance.Rows[i].Cells[5].Value);
                        cmd.Parameters.AddWithValue("@Present", p);
                        cmd.Parameters.AddWithValue("@Absent", a);
                        cmd.Parameters.AddWithValue("@Leave", l);
                        cmd.Parameters.AddWithValue("@Holiday", h);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                        cmd.Parameters.AddWithValue("@Time", time);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    smsg = "";
                    // Builds a newline-separated list in smsg of the names stored for this date
                    // with Present 'N'. That covers absent, leave and holiday rows alike.
                    string str2 = "select Employee_Name from AUTO_EmployeeAttendance where Date=Convert(DateTime,@Date,103) and Present='N'";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        smsg = smsg + row["Employee_Name"] + "\n";
                    }
                    MessageBox.Show(@"Employee Attendance Made Successfully");
                }
                else
                {
                    // MODIFY repeats the existence check and only updates when the date already
                    // has rows.
                    con.Open();
                    string str = "select Date from AUTO_EmployeeAttendance where Date=@Date";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                    readEmpAtt = cmd.ExecuteReader();
                    string result = (readEmpAtt != null && readEmpAtt.HasRows) ? "HAVE" : "NO";
                    con.Close();
                    if (result == "HAVE")
                    {
                        for (int i = 0; i < dgvAttendance.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[0].Value))
                            {
                                p = "Y";
                            }
                            else
                            {
                                p = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[1].Value))
                            {
                                a = "Y";
                            }
                            else
                            {
                                a = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[2].Value))
                            {
                                l = "Y";
                            }
                            else
                            {
                                l = "N";
                            }
                            if (Convert.ToBoolean(dgvAttendance.Rows[i].Cells[3].Value))
                            {
                                h = "Y";
                            }
                            else
                            {
                                h = "N";
                            }
                            // Rows are matched by Employee_Id and date. A grid row with no stored
                            // record for that date updates nothing, and no error is raised.
                            string str1 = "update AUTO_EmployeeAttendance set Present=@Present,Absent=@Absent,Leave=@Leave,Holiday=@Holiday,Mod_Time=@Mod_Time where Employee_Id=@Employee_Id " +
                                " and Date=@Date ";
                            cmd = new SqlCommand(str1, con);
                            cmd.Parameters.AddWithValue("@Employee_Id", dgvAttendance.Rows[i].Cells[4].Value);
                            cmd.Parameters.AddWithValue("@Employee_Name", dgvAttendance.Rows[i].Cells[5].Value);
                            cmd.Parameters.AddWithValue("@Present", p);
                            cmd.Parameters.AddWithValue("@Absent", a);
                            cmd.Parameters.AddWithValue("@Leave", l);
                            cmd.Parameters.AddWithValue("@Holiday", h);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateATT.Text));
                            cmd.Parameters.AddWithValue("@Mod_Time", modtime);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        smsg = "";
                        string str2 = "select Employee_Name from AUTO_EmployeeAttendance where Date=Convert(DateTime,@Date,103) and Present='N'";
                        da = new SqlDataAdapter(str2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateATT.Text);
                        dt = new DataTable();
                        da.Fill(dt);
                        foreach (DataRow row in dt.AsEnumerable())
                        {
                            smsg = smsg + row["Employee_Name"] + "\n";
                        }
                        MessageBox.Show(@"Attendance Modify Successfully");
                    }
                    else
                    {
                        MessageBox.Show(@"First Made Attendance then Modify");
                    }
                }
            }
            catch (SqlException sqle)
            {
                // Database and other errors are shown as their message. Rows already written
                // before the failure stay written, in both the insert and the update loops.
                MessageBox.Show(sqle.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // Closing in finally covers a failure that leaves the connection open, such as one
                // between Open and Close inside a loop.
                con.Close();
            }
        }

        /// <summary>
        /// Returns true when a stream to the public URL can be opened, and false on any exception.
        /// A timeout, a DNS failure or a blocked request all read as offline.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Ticks cell 1 on every row and clears cells 0, 2 and 3, as ticking Absent does.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Cells 0 to 3 are the four check-box columns in the layout the ADD click builds. With
            // no rows loaded, the loop does nothing.
            for (int i = 0; i < dgvAttendance.Rows.Count; i++)
            {
                ((DataGridViewCheckBoxCell)dgvAttendance.Rows[i].Cells[1]).Value = true;
                ((DataGridViewCheckBoxCell)dgvAttendance.Rows[i].Cells[0]).Value = false;
                ((DataGridViewCheckBoxCell)dgvAttendance.Rows[i].Cells[2]).Value = false;
                ((DataGridViewCheckBoxCell)dgvAttendance.Rows[i].Cells[3]).Value = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes only after the user confirms with OK; Cancel leaves the form open.
            if (MessageBox.Show(@"Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void EMPLOYEEPRESENT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the focused control does.
            // Suppressing the key and moving focus makes Enter step through the fields like Tab.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same confirmation as the Close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show(@"Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        private void dgvAttendance_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Makes the four status boxes in a row mutually exclusive: a click in one clears the
            // other three. The grid toggles the clicked box itself, so unticking a ticked box
            // leaves the row with none set, which saves as all "N". The column is taken from the
            // current cell, and clicks in the ID or name columns, index 4 and 5, match no branch.
            if (dgvAttendance.CurrentCell.ColumnIndex == 0)
            {
                ((dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell)).Value = false;
            }
            if (dgvAttendance.CurrentCell.ColumnIndex == 1)
            {
                ((dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell)).Value = false;
            }
            if (dgvAttendance.CurrentCell.ColumnIndex == 2)
            {
                ((dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell)).Value = false;
            }
            if (dgvAttendance.CurrentCell.ColumnIndex == 3)
            {
                ((dgvAttendance.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell)).Value = false;
                ((dgvAttendance.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell)).Value = false;
            }
        }

        private void cmbATYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Switching between ADD and MODIFY undoes the ADD click. The check boxes are
                // removed, the grid is unbound, and then the two text columns go, leaving the grid
                // empty for the next ADD click to rebuild all six.
                btnADD.Enabled = true;
                dgvAttendance.Columns.Remove(PRESENT);
                dgvAttendance.Columns.Remove(ABSENT);
                dgvAttendance.Columns.Remove(LEAVE);
                dgvAttendance.Columns.Remove(HOLIDAY);
                dgvAttendance.DataSource = null;
                dgvAttendance.Columns.Remove(EMPLOYEEID);
                dgvAttendance.Columns.Remove(EMPLOYEENAME);
            }
            catch (SqlException sqle)
            {
                // Any exception from the removals is discarded. ADD was already re-enabled before
                // them.
                sqle.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmed close as the Close button and the Escape key.
            if (MessageBox.Show(@"Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
    }
}
