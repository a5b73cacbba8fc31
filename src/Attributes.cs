/*
 * Lets a user turn named point-of-sale options on or off for the current machine and firm, keeping
 * each option as a row in APOS_Attributes. On load, the firm is read from the owner form's caption
 * and the machine name from the environment, and each list item's check state is restored from its
 * stored row. Apply deletes every row for that machine and firm and inserts one row per item,
 * while F1 updates or inserts item by item. Both save paths then show or hide a report menu item
 * on the owning Login form, based on the stored 'Purchase Entry on Different Cost' row. The firm
 * and machine name that Attributes_Load sets are the key for both save paths, so loading must come
 * first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class Attributes : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from DataLAccess's connection
        /// string. Each query opens and closes it around a single command, and each handler's
        /// finally closes it again.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// check and str hold the current item's state and text inside the loops. mname and firm
        /// are filled by Attributes_Load and reused as the key for every save.
        /// </summary>
        bool check;
        string str, chkactive, actPEODC, mname, firm;

        public Attributes()
        {
            // CreateConnection must run before SqlCon's connection string is read on the next
            // line.
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        protected override void WndProc(ref Message m)
        {
            // The mask drops the low four bits of WParam so only the command value is compared.
            // Returning without calling the base handler swallows the maximize request, so the
            // window keeps its fixed size.
            if (m.Msg == 0x112)// WM_SYSCOMMAND
            {
                // Check your window state here
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF030)// Maximize event - SC_MAXIMIZE from Winuser.h
                {
                    // THe window is being maximized
                    return;
                }
            }
            // Every other message, including other system commands, goes to the normal handler.
            base.WndProc(ref m);
        }
        private void Attributes_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast needs the form to be shown with a Login owner. A null or other owner
                // throws here, and the generic handler shows it as Error 82 before any item is
                // loaded.
                Login f1 = (Login)this.Owner;
                string s = this.Owner.Text;
                // The lazy group captures the text between "->" and the first following "-@-". For
                // example, the caption "Main ->Shop A -@- admin" gives the firm "Shop A" after
                // trimming.
                string pattern = "->(.*?)-@-";
                System.Text.RegularExpressions.Match matches = System.Text.RegularExpressions.Regex.Match(s, pattern);
                firm = matches.Groups[1].Value.Trim();

                mname = System.Environment.MachineName;
                // The list is sorted, so index i follows alphabetical order. One query runs per
                // item.
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    str = (string)checkedListBox1.Items[i];
                    string ss = "select Active from APOS_Attributes where Attributes=@Attributes and Machine_Name=@Machine_Name and Firm=@Firm";
                    da = new SqlDataAdapter(ss, con);
                    da.SelectCommand.Parameters.AddWithValue("@Attributes", str);
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Attributes");
                    // An item with no stored row keeps the check state it already has.
                    if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                    {
                        chkactive = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                        // Active holds the text of a bool, so only the exact string "True" checks
                        // an item. Any other stored value unchecks it.
                        if (chkactive == "True")
                        {
                            checkedListBox1.SetItemCheckState(i, CheckState.Checked);
                        }
                        else
                        {
                            checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
                        }
                    }

                }


            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 79", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, "Error 82", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally { con.Close(); }

        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply replaces the whole set. All rows for this machine and firm are deleted
                // first, then one row per list item is inserted, so rows for attributes not in the
                // list disappear. The steps run without a transaction, so an error after the
                // delete leaves only the rows inserted before it.
                string ss = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                cmd = new SqlCommand(ss, con);
                cmd.Parameters.AddWithValue("@Machine_Name", mname);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (checkedListBox1.GetItemChecked(i))
                    {

                        check = true;
                        str = (string)checkedListBox1.Items[i];
                    }
                    else
                    {
                        check = false;
                        str = (string)checkedListBox1.Items[i];
                    }
                    string sq = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                    cmd = new SqlCommand(sq, con);
                    cmd.Parameters.AddWithValue("@Attributes", str);
                    // Stored as the text "True" or "False", which is what Attributes_Load compares
                    // against.
                    cmd.Parameters.AddWithValue("@Active", check.ToString());
                    cmd.Parameters.AddWithValue("@Machine_Name", mname);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // The value is read back from the table rather than from the list, so the menu
                // follows what was actually saved.
                string s3 = "select Active from APOS_Attributes where Attributes='Purchase Entry on Different Cost' and Machine_Name=@Machine_Name and Firm=@Firm";
                da = new SqlDataAdapter(s3, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    actPEODC = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    actPEODC = "False";
                }
                // Only "False" or a missing row hides the menu. Any other stored text shows it.
                if (actPEODC == "False")
                {
                    // This cast also needs a Login owner. Otherwise the generic handler reports
                    // the error, after the rows have already been written.
                    Login f1 = (Login)this.Owner;
                    f1.qOHWithDifferentPurhcaseCostReportToolStripMenuItem.Visible = false;
                }
                else
                {
                    Login f1 = (Login)this.Owner;
                    f1.qOHWithDifferentPurhcaseCostReportToolStripMenuItem.Visible = true;
                }
                MessageBox.Show("Record Saved Successfully");



            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 153", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, "Error 157", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally { con.Close(); }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The form closes only on OK. Cancel leaves it open with any unsaved check changes
            // still in place.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void Attributes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks the same question as the Close button.
                DialogResult r = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (r == DialogResult.OK)
                {
                    this.Close();
                }
                else if (r == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F1 saves without deleting. Each item is looked up, then updated or inserted, so rows
            // for attributes not in the list stay in the table.
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    for (int i = 0; i < checkedListBox1.Items.Count; i++)
                    {
                        if (checkedListBox1.GetItemChecked(i))
                        {

                            check = true;
                            str = (string)checkedListBox1.Items[i];
                        }
                        else
                        {
                            check = false;
                            str = (string)checkedListBox1.Items[i];
                        }
                        // The connection is opened only for the lookup and closed before the
                        // write, because each write opens it again.
                        con.Open();
                        string s1 = "select Attributes from APOS_Attributes where Attributes=@Attributes and Machine_Name=@Machine_Name and Firm=@Firm";

                        cmd = new SqlCommand(s1, con);
                        cmd.Parameters.AddWithValue("@Attributes", str);
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        // The reader is only tested for rows. Closing the connection on the next
                        // line also ends the reader, so the update or insert can reopen the
                        // connection.
                        bool v = dr != null && dr.HasRows;
                        con.Close();
                        if (v)
                        {
                            string s4 = "update APOS_Attributes set Active=@Active where Attributes=@Attributes and Machine_Name=@Machine_Name and Firm=@Firm";
                            cmd = new SqlCommand(s4, con);
                            cmd.Parameters.AddWithValue("@Active", check.ToString());
                            cmd.Parameters.AddWithValue("@Attributes", str);
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // v is computed once per item, so exactly one of the update or the insert
                        // runs for each item.
                        if (!v)
                        {
                            string s2 = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                            cmd = new SqlCommand(s2, con);
                            cmd.Parameters.AddWithValue("@Attributes", str);
                            cmd.Parameters.AddWithValue("@Active", check.ToString());
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // This is the same menu refresh as Apply, based on the row this loop just
                    // updated or inserted.
                    string s3 = "select Active from APOS_Attributes where Attributes='Purchase Entry on Different Cost' and Machine_Name=@Machine_Name and Firm=@Firm";
                    da = new SqlDataAdapter(s3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Attributes");
                    if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                    {
                        actPEODC = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    }
                    else
                    {
                        actPEODC = "False";
                    }
                    if (actPEODC == "False")
                    {
                        Login f1 = (Login)this.Owner;
                        f1.qOHWithDifferentPurhcaseCostReportToolStripMenuItem.Visible = false;

                    }
                    else
                    {
                        Login f1 = (Login)this.Owner;
                        f1.qOHWithDifferentPurhcaseCostReportToolStripMenuItem.Visible = true;
                    }
                    // This message appears only if every item and the menu refresh succeed. Any
                    // error jumps to the handlers below, and earlier items stay saved.
                    MessageBox.Show("Record Saved Successfully");



                }
                catch (SqlException ex)
                {
                    MessageBox.Show(ex.Message, "Error 289", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message, "Error 293", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally { con.Close(); }

            }
        }
    }
}
