/*
 * Refreshes the point-of-sale selection and the default stock location each time the user switches
 * among the first four tabs of the billing form. Each tab has its own POS combo: cmbPOS, cmbUPOS,
 * cmbBPOS and cmbUBPOS. Each tab branch runs the same sequence. It reads this machine's POS level
 * and the global operator type, fills the tab's combo from either the machine's assigned POS codes
 * or the firm's full list, then works out assignloc and defloc from the combo's resulting text.
 * The results are left in shared form fields (pcpos, operat, mname, mip, assignloc, defloc) for
 * other handlers of the form, and the shared adapter, data set and connection fields da, ds and
 * con are reused for every query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using Microsoft.SqlServer.Server;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Runs on every tab change. Only indexes 0 to 3 do any work; any other index reaches only
        /// the finally block. The four index checks are separate ifs, but at most one can match a
        /// single SelectedIndex value.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any failure ends the current tab's steps at that point. Fields set before the
            // failure, such as pcpos or operat, keep their new values, while later ones such as
            // defloc keep whatever they held before.
            try
            {
                // The first tab clears the previous bill's labels and grids, resolves its POS
                // combo and locations, and is the only tab that also loads the two bank lists.
                if (tabControl1.SelectedIndex == 0)
                {
                    // Focus is set before any query runs, so the combo already holds focus while
                    // its data source is replaced below.
                    cmbPOS.Focus();
                    label42.Text = "";
                    label43.Text = "";
                    // Setting DataSource to null detaches each grid from its previous table, so no
                    // earlier rows remain visible on this tab.
                    dataGridView2.DataSource = null;
                    dataGridView3.DataSource = null;
                    dataGridView4.DataSource = null;

                    // The machine name is kept in mname because the AUTO_PCPOS lookup and the
                    // operator-mode APOS_IPOperator lookups below both key on it.
                    mname = Environment.MachineName;

                    // AUTO_PCPOS maps a system name to a Level. Only the value "Single" changes
                    // the branch taken below; any other value, including the "All" fallback, takes
                    // the multi-POS path.
                    string code = "select Level from AUTO_PCPOS where System_Name='" + mname + "'";
                    da = new SqlDataAdapter(code, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    // Fill was called without a table name, so the result is Tables[0]. When
                    // several rows match, only the first row's Level is used.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        pcpos = ds.Tables[0].Rows[0]["Level"].ToString();                        
                    }
                    else
                    {
                        // A machine with no AUTO_PCPOS row is treated as "All", which sends it
                        // down the non-Single path.
                        pcpos = "All";
                    }
                    // The query has no filter, so the first row of AUTO_Operator decides the mode
                    // for every machine, not just this one.
                    string user = "select Type from AUTO_Operator";
                    da = new SqlDataAdapter(user, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the exact string "Operator" selects the machine-name branch below;
                        // any other Type value selects the IP-address branch.
                        operat = ds.Tables[0].Rows[0]["Type"].ToString();
                    }
                    else
                    {
                        // An empty AUTO_Operator table defaults to "Operator", so the combo is
                        // then resolved by machine name.
                        operat = "Operator";
                    }
                    // In "Operator" mode the machine name is matched against IP_OP and only rows
                    // with Active='Y' count. The other mode matches the IPv4 address with no
                    // Active filter.
                    if (operat == "Operator")
                    {

                        // In Single mode, a machine that has its own assigned codes sees only
                        // those codes in the combo, not the firm's list.
                        if (pcpos == "Single")
                        {
                            // This Fill opens and closes con by itself because con is closed at
                            // this point, so no explicit Open is needed.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Binding the combo to the matched rows restricts the choice to
                                // the POS codes assigned to this machine.
                                cmbPOS.DataSource = ds.Tables[0];
                                cmbPOS.DisplayMember = "POS_Code";

                                // The first assigned code is selected explicitly, so a machine
                                // with several assignments starts on the first row returned.
                                cmbPOS.SelectedIndex = 0;
                            }
                            else
                            {
                                // Fallback when this machine has no active assignment. The firm
                                // name has each single quote doubled so it stays inside the quoted
                                // SQL literal; for example, a firm named O'Neil is sent as
                                // O''Neil.
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                // This explicit Open relies on con being closed here, which holds
                                // because the earlier Fill calls restore the connection to the
                                // state they found it in.
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                // If the firm has no POS codes either, the combo keeps whatever
                                // data source it had from an earlier visit to this tab.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables[0];
                                    cmbPOS.DisplayMember = "POS_Code";

                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // In the non-Single mode the assignment decides which code is
                            // preselected, but the list itself is always the firm's full set of
                            // codes.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            // The assignment rows go into a separate ds1 because ds is replaced by
                            // the firm query before the assigned code is read back.
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            // When the machine has an active assignment, the combo lists every
                            // firm code but shows the assigned one.
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables[0];
                                    cmbPOS.DisplayMember = "POS_Code";

                                    // The selection is cleared first, so the Text assignment below
                                    // is what decides the combo's displayed value rather than the
                                    // first firm row.
                                    cmbPOS.SelectedIndex = -1;
                                }

                                // Only the first assigned code is shown. This Text is later passed
                                // to the APOS_LocationAssign query, so it decides defloc for this
                                // tab.
                                cmbPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                // With no assignment, this path gives the same result as the
                                // Single-mode fallback: the full firm list with its first code
                                // selected.
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables[0];
                                    cmbPOS.DisplayMember = "POS_Code";

                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }

                    else
                    {
                        // IP mode identifies the terminal by its IPv4 address instead of by its
                        // machine name.
                        string myIP = "";
                        // GetHostEntry resolves the local host name through DNS. A resolution
                        // failure throws, and the general catch below then ends the tab's steps
                        // before any POS or location update.
                        foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                        {
                            // Only IPv4 addresses are considered, and the loop stops at the first
                            // one in the order DNS returns them; IPv6 entries are skipped.
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                myIP = ip.ToString();
                                break;
                            }
                        }
                        // Both arms leave mip equal to myIP. With no IPv4 address, mip is empty
                        // and the lookups below compare IP_OP with an empty string.
                        if (myIP == "")
                        {
                            mip = "";
                        }
                        else
                        {
                            mip = myIP;
                        }

                        // This is the IP-mode counterpart of the Single and multi split above,
                        // with mip used in place of mname and no Active='Y' condition.
                        if (pcpos == "Single")
                        {
                            // IP_OP holds either a machine name or an address, depending on which
                            // mode wrote it, so the same column is matched here against mip.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            // In this Single case a match sets only the combo's Text and does not
                            // rebind its DataSource. The list shown is therefore whatever was
                            // bound on an earlier visit, or empty on the first one.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only the first matching row's code is used, even when several
                                // rows share the address.
                                cmbPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                // With no row for this address, the combo falls back to the firm's
                                // full list with its first code selected, as in operator mode.
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables[0];
                                    cmbPOS.DisplayMember = "POS_Code";

                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // The multi-POS IP case mirrors the operator-mode version: the full
                            // firm list is shown with the address's first assigned code displayed.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            // ds1 keeps the address rows, because ds is overwritten by the firm
                            // query before the code is read.
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables[0];
                                    cmbPOS.DisplayMember = "POS_Code";

                                    // The selection is cleared so that the Text assignment on the
                                    // next step determines what the combo shows.
                                    cmbPOS.SelectedIndex = -1;
                                }

                                // If the firm query returned no rows, this Text is written to a
                                // combo that still holds its earlier data source.
                                cmbPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                // An address without an assignment gets the firm's full list with
                                // the first code selected.
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables[0];
                                    cmbPOS.DisplayMember = "POS_Code";

                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    // assignloc is the site-wide default location, read from the first row flagged
                    // Default_Set='True'. It serves as the fallback when the chosen POS has no
                    // location of its own.
                    string locqry = "select Location from APOS_DefaultLocation where Default_Set='True'";
                    da = new SqlDataAdapter(locqry, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_DefaultLocation");
                    con.Close();
                    // When no row is flagged, assignloc is not reset and keeps the value from an
                    // earlier call, or its initial value if none.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr1 = ds.Tables["APOS_DefaultLocation"].Rows[0];
                        // This Fill used the table name "APOS_DefaultLocation", so looking the
                        // table up by that name returns the same table as Tables[0].
                        assignloc = dr1["Location"].ToString();
                    }


                    // This location lookup must run after the combo is resolved, because its
                    // parameter is the combo's current Text. Moving it earlier would tie defloc to
                    // the previous POS code.
                    string defa = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(defa, con);
                    // The text is trimmed so surrounding spaces in the shown code do not prevent a
                    // match. When the combo is empty the parameter is an empty string, and defloc
                    // then normally falls back to assignloc.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    // A POS with several assigned locations takes the first row returned.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        // Without a POS-specific location, defloc inherits the site default.
                        // defloc therefore reflects the stale value described above when no
                        // default is flagged either.
                        defloc = assignloc;
                    }
                    // Both bank combos are loaded from the same table, but each gets its own query
                    // and DataTable.
                    string bqry = "select BankName from AUTO_BankMaster";
                    da = new SqlDataAdapter(bqry, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds);
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Binding both combos to a single DataTable would make them share one
                        // current position through the form's BindingContext, so that choosing a
                        // bank in one would change the other.
                        cmbTBName.DataSource = ds.Tables[0];
                        cmbTBName.DisplayMember = "BankName";
                        cmbTBName.ValueMember = "BankName";
                        // No bank is preselected; the user has to choose one. If the table is
                        // empty, the combo keeps its previous binding.
                        cmbTBName.SelectedIndex = -1;
                    }

                    // This second load gives cmbCBank a separate DataTable with the same rows, so
                    // its selection moves independently of cmbTBName.
                    string bqry1 = "select BankName from AUTO_BankMaster";
                    da = new SqlDataAdapter(bqry1, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds);
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Display and value both use BankName, so SelectedValue returns the bank
                        // name itself.
                        cmbCBank.DataSource = ds.Tables[0];
                        cmbCBank.DisplayMember = "BankName";
                        cmbCBank.ValueMember = "BankName";
                        cmbCBank.SelectedIndex = -1;
                    }
                }

                // The second tab resolves cmbUPOS with the same mode and level rules as the first
                // tab. It also controls the date picker but does not touch the grids or the bank
                // lists.
                if (tabControl1.SelectedIndex == 1)
                {
                    cmbUPOS.Focus();
                    // Only user levels "T" and "Admin" may change the date. Every other level sees
                    // the date from the date field, with the picker locked.
                    if (userlevel == "T" || userlevel == "Admin")
                    {
                        dateTimePicker2.Text = date;
                        dateTimePicker2.Enabled = true;
                    }
                    else
                    {
                        // The picker's text is set before it is disabled, so a locked picker still
                        // shows the current date value.
                        dateTimePicker2.Text = date;
                        dateTimePicker2.Enabled = false;
                    }

                    // The machine name and level are read again on every switch, so changes to
                    // AUTO_PCPOS take effect the next time this tab is opened.
                    mname = Environment.MachineName;

                    // Same level lookup as on the first tab. Its result overwrites the shared
                    // pcpos field that the other tabs also set.
                    string code = "select Level from AUTO_PCPOS where System_Name='" + mname + "'";
                    da = new SqlDataAdapter(code, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        pcpos = ds.Tables[0].Rows[0]["Level"].ToString();
                    }
                    else
                    {
                        pcpos = "All";
                    }

                    // The operator type is reloaded on every switch, so each tab applies whatever
                    // mode AUTO_Operator holds at that moment.
                    string user = "select Type from AUTO_Operator";
                    da = new SqlDataAdapter(user, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        operat = ds.Tables[0].Rows[0]["Type"].ToString();
                    }
                    else
                    {
                        operat = "Operator";
                    }

                    // Operator mode again resolves the terminal by machine name and accepts only
                    // active assignments.
                    if (operat == "Operator")
                    {

                        // In Single mode cmbUPOS lists only this machine's active codes, or the
                        // firm's list when the machine has none.
                        if (pcpos == "Single")
                        {
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbUPOS.DataSource = ds.Tables[0];
                                cmbUPOS.DisplayMember = "POS_Code";

                                cmbUPOS.SelectedIndex = 0;
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUPOS.DataSource = ds.Tables[0];
                                    cmbUPOS.DisplayMember = "POS_Code";

                                    cmbUPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // In multi mode the combo lists every firm code, and the machine's
                            // first active code is shown when one exists.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUPOS.DataSource = ds.Tables[0];
                                    cmbUPOS.DisplayMember = "POS_Code";

                                    cmbUPOS.SelectedIndex = -1;
                                }

                                // This code is what the location lookup below reads, so it decides
                                // defloc for this tab.
                                cmbUPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUPOS.DataSource = ds.Tables[0];
                                    cmbUPOS.DisplayMember = "POS_Code";

                                    cmbUPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // IP mode for this tab resolves the first IPv4 address, just as the first
                        // tab does, and stores it in the shared mip field.
                        string myIP = "";
                        foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                        {
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                myIP = ip.ToString();
                                break;
                            }
                        }
                        // An empty mip makes the IP_OP lookups below match only rows whose IP_OP
                        // is empty.
                        if (myIP == "")
                        {
                            mip = "";
                        }
                        else
                        {
                            mip = myIP;
                        }

                        // In Single IP mode a match only sets cmbUPOS.Text, with no rebinding.
                        if (pcpos == "Single")
                        {
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // A match changes only the displayed text, so the items list stays
                                // as it was previously bound.
                                cmbUPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUPOS.DataSource = ds.Tables[0];
                                    cmbUPOS.DisplayMember = "POS_Code";

                                    cmbUPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // Multi-POS IP mode binds the firm's list and then shows the address's
                            // first assigned code.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUPOS.DataSource = ds.Tables[0];
                                    cmbUPOS.DisplayMember = "POS_Code";

                                    cmbUPOS.SelectedIndex = -1;
                                }


                                // The code is read from ds1, which still holds the address rows
                                // after ds was replaced by the firm query.
                                cmbUPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUPOS.DataSource = ds.Tables[0];
                                    cmbUPOS.DisplayMember = "POS_Code";

                                    cmbUPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }

                    // The default location is re-read for this tab, so assignloc follows changes
                    // to the Default_Set flag between tab switches.
                    string locqry = "select Location from APOS_DefaultLocation where Default_Set='True'";
                    da = new SqlDataAdapter(locqry, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_DefaultLocation");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr1 = ds.Tables["APOS_DefaultLocation"].Rows[0];
                        assignloc = dr1["Location"].ToString();
                    }


                    // The POS-specific location is keyed on cmbUPOS.Text, which the branches above
                    // have just set.
                    string defa = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(defa, con);
                    // The parameter takes the trimmed text, so, for example, " P1 " and "P1" match
                    // the same APOS_LocationAssign row.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        // When the POS has no location of its own, defloc falls back to the site
                        // default.
                        defloc = assignloc;
                    }
                }
                // The third tab resolves cmbBPOS by the same rules. Unlike the first two tabs, it
                // changes no labels, grids, pickers or bank lists.
                if (tabControl1.SelectedIndex == 2)
                {
                    // Focus goes to the combo before its data is reloaded.
                    cmbBPOS.Focus();
                    mname = Environment.MachineName;

                    // pcpos is refreshed from AUTO_PCPOS, and only "Single" narrows the list to
                    // this machine's assignments.
                    string code = "select Level from AUTO_PCPOS where System_Name='" + mname + "'";
                    da = new SqlDataAdapter(code, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        pcpos = ds.Tables[0].Rows[0]["Level"].ToString();
                    }
                    else
                    {
                        pcpos = "All";
                    }
                    string user = "select Type from AUTO_Operator";
                    da = new SqlDataAdapter(user, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        operat = ds.Tables[0].Rows[0]["Type"].ToString();
                    }
                    else
                    {
                        operat = "Operator";
                    }
                    // Operator mode matches mname with Active='Y'; any other mode matches mip with
                    // no Active filter.
                    if (operat == "Operator")
                    {

                        if (pcpos == "Single")
                        {
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbBPOS.DataSource = ds.Tables[0];
                                cmbBPOS.DisplayMember = "POS_Code";

                                cmbBPOS.SelectedIndex = 0;
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbBPOS.DataSource = ds.Tables[0];
                                    cmbBPOS.DisplayMember = "POS_Code";

                                    cmbBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // Multi mode with an assignment: the firm list is bound with no
                            // selection, then the assigned code is shown.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbBPOS.DataSource = ds.Tables[0];
                                    cmbBPOS.DisplayMember = "POS_Code";

                                    cmbBPOS.SelectedIndex = -1;
                                }

                                // This shown code is what the APOS_LocationAssign query below
                                // reads.
                                cmbBPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbBPOS.DataSource = ds.Tables[0];
                                    cmbBPOS.DisplayMember = "POS_Code";

                                    cmbBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The address search stops at the first IPv4 entry, and a host without one
                        // leaves mip empty.
                        string myIP = "";
                        foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                        {
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                myIP = ip.ToString();
                                break;
                            }
                        }
                        if (myIP == "")
                        {
                            mip = "";
                        }
                        else
                        {
                            mip = myIP;
                        }

                        // In the Single IP case a match sets only the text, and the full firm list
                        // is bound only when no row is found.
                        if (pcpos == "Single")
                        {
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // The bound items list is left untouched; only the displayed code
                                // changes.
                                cmbBPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbBPOS.DataSource = ds.Tables[0];
                                    cmbBPOS.DisplayMember = "POS_Code";

                                    cmbBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // ds1 keeps the address rows while ds is reused for the firm query.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbBPOS.DataSource = ds.Tables[0];
                                    cmbBPOS.DisplayMember = "POS_Code";

                                    cmbBPOS.SelectedIndex = -1;
                                }


                                cmbBPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbBPOS.DataSource = ds.Tables[0];
                                    cmbBPOS.DisplayMember = "POS_Code";

                                    cmbBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }

                    // assignloc is reloaded from the flagged default row and keeps its earlier
                    // value if none is flagged.
                    string locqry = "select Location from APOS_DefaultLocation where Default_Set='True'";
                    da = new SqlDataAdapter(locqry, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_DefaultLocation");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr1 = ds.Tables["APOS_DefaultLocation"].Rows[0];
                        assignloc = dr1["Location"].ToString();
                    }


                    // The location lookup comes last so that it sees the POS code chosen above.
                    string defa = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(defa, con);
                    // The parameter is the trimmed text of cmbBPOS, which defloc then follows.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        defloc = assignloc;
                    }
                }

                // The fourth tab resolves cmbUBPOS by the same rules and also hides a picture box.
                if (tabControl1.SelectedIndex == 3)
                {
                    cmbUBPOS.Focus();
                    // pictureBox3 is hidden every time this tab is entered. Nothing in this
                    // handler makes it visible again.
                    pictureBox3.Visible = false;
                    mname = Environment.MachineName;

                    // The same AUTO_PCPOS level lookup, keyed on the machine name, as on the other
                    // tabs.
                    string code = "select Level from AUTO_PCPOS where System_Name='" + mname + "'";
                    da = new SqlDataAdapter(code, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        pcpos = ds.Tables[0].Rows[0]["Level"].ToString();
                    }
                    else
                    {
                        pcpos = "All";
                    }
                    string user = "select Type from AUTO_Operator";
                    da = new SqlDataAdapter(user, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        operat = ds.Tables[0].Rows[0]["Type"].ToString();
                    }
                    else
                    {
                        operat = "Operator";
                    }
                    // The operator type, read just above from the first AUTO_Operator row, chooses
                    // between machine-name and address matching.
                    if (operat == "Operator")
                    {

                        if (pcpos == "Single")
                        {
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbUBPOS.DataSource = ds.Tables[0];
                                cmbUBPOS.DisplayMember = "POS_Code";

                                cmbUBPOS.SelectedIndex = 0;
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUBPOS.DataSource = ds.Tables[0];
                                    cmbUBPOS.DisplayMember = "POS_Code";

                                    cmbUBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {

                            // Multi mode by machine name: cmbUBPOS gets the full firm list and
                            // shows the machine's first active code when it has one.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mname + "' and Active='Y'";
                            da = new SqlDataAdapter(pos, con);
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUBPOS.DataSource = ds.Tables[0];
                                    cmbUBPOS.DisplayMember = "POS_Code";

                                    cmbUBPOS.SelectedIndex = -1;
                                }

                                cmbUBPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUBPOS.DataSource = ds.Tables[0];
                                    cmbUBPOS.DisplayMember = "POS_Code";

                                    cmbUBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // IP mode takes the first IPv4 address reported for the local host.
                        string myIP = "";
                        foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                        {
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                myIP = ip.ToString();
                                break;
                            }
                        }
                        if (myIP == "")
                        {
                            mip = "";
                        }
                        else
                        {
                            mip = myIP;
                        }

                        if (pcpos == "Single")
                        {
                            // Single IP mode: a matching address changes only the combo's text.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // cmbUBPOS keeps its previously bound items when only the text is
                                // set here.
                                cmbUBPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUBPOS.DataSource = ds.Tables[0];
                                    cmbUBPOS.DisplayMember = "POS_Code";

                                    cmbUBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // ds1 holds the address rows, and the firm list is bound with no
                            // selection before the assigned code is shown.
                            string pos = "select POS_Code from APOS_IPOperator where IP_OP='" + mip + "'";
                            da = new SqlDataAdapter(pos, con);
                            DataSet ds1 = new DataSet();
                            da.Fill(ds1);
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUBPOS.DataSource = ds.Tables[0];
                                    cmbUBPOS.DisplayMember = "POS_Code";

                                    cmbUBPOS.SelectedIndex = -1;
                                }


                                // The shown code is read from the first address row and then
                                // drives the location lookup below.
                                cmbUBPOS.Text = ds1.Tables[0].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posqry = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(posqry, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_SaleInfo");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    cmbUBPOS.DataSource = ds.Tables[0];
                                    cmbUBPOS.DisplayMember = "POS_Code";

                                    cmbUBPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }

                    // The site default is re-read for this tab as well, and assignloc is left
                    // unchanged when no row is flagged.
                    string locqry = "select Location from APOS_DefaultLocation where Default_Set='True'";
                    da = new SqlDataAdapter(locqry, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_DefaultLocation");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr1 = ds.Tables["APOS_DefaultLocation"].Rows[0];
                        assignloc = dr1["Location"].ToString();
                    }


                    // The POS-specific location for cmbUBPOS takes priority over the site default.
                    string defa = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(defa, con);
                    // The trimmed combo text set by the branches above is passed as the parameter.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        // With no row in APOS_LocationAssign for this code, defloc takes the site
                        // default.
                        defloc = assignloc;
                    }
                }

            }
            catch (SqlException e1)
            {
                // The string returned by ToString is not kept, so a database error ends the tab's
                // steps without any message to the user.
                e1.ToString();
            }
            catch (Exception e2)
            {
                // Other failures, such as a DNS error or a table lookup on an empty result, also
                // end the steps without any message.
                e2.ToString();
            }
            finally
            {
                // The connection is closed on every exit, so the next tab switch, and the explicit
                // Open calls above, start with a closed connection even after a failure part way
                // through.
                con.Close();
            }
        }
    }
}
