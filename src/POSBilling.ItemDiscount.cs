/*
 * Works out the discount for the item being entered on a point-of-sale bill, then checks that bill
 * line and adds it. GETDISCOUNT first tries the customer's group discount, which applies only when
 * the bill date falls inside its validity window. Otherwise it falls back to a scheme discount,
 * with the lookup key chosen by cdisctype. It writes the result to txtDisc and to shared fields
 * such as getappdisc, disctype, discrangefrm and discrangeto. add() then checks the entered
 * values, whether the item exists, its expiry, its rate against purchase cost, the stock on hand
 * and, for "Open" discounts, the discount range, using those same shared fields before it calls
 * addAutoItemGrid. Both methods use the form-wide connection con and close it in their finally
 * blocks.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Sets txtDisc and getappdisc for the current item. It records the discount kind and range
        /// in disctype, discrangefrm and discrangeto, and for "ItemFixed" schemes it also records
        /// the free-item details. It reads ig, ic, cdisccode, cdisctype, idisctype, getposcode,
        /// firm, defloc and date, which must already hold the current item's values when it is
        /// called.
        /// </summary>
        private void GETDISCOUNT()
        {
            // Any database or parsing error is shown to the user in a message box, and the method
            // then returns with the fields set only as far as the code reached.
            try
            {
                // Sodexo bills skip every database lookup: the discount is forced to 0 and the
                // selling rate is the MRP as entered.
                if (cmbSMode.Text.Trim().Equals("Sodexo"))
                {
                    txtDisc.Text = "0";

                    txtRate.Text = txtMRP.Text.Trim();
                }
                else
                {
                    // Looks for an active customer-specific discount for this customer, the item's
                    // group code ig and this firm. Only the first returned row is used.
                    string Query11 = "select Group_Code,Discount,Discount_Valid,Valid_To,TaxCode,TaxActive from APOS_Customer_Disc where Customer_Code=@Customer_Code and " +
                                     "Group_Code=@Group_Code and Active='Y' and Firm=@Firm";
                    // No explicit Open is needed here, because SqlDataAdapter.Fill opens a closed
                    // connection for the fill and closes it again afterwards.
                    da = new SqlDataAdapter(Query11, con);
                    da.SelectCommand.Parameters.AddWithValue("@Customer_Code", txtCustomer.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Group_Code", ig);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCUSTDISC = new DataSet();
                    da.Fill(dsCUSTDISC, "APOS_Customer_Disc");
                    // With no customer discount row, control goes to the else branch further down,
                    // which runs the same scheme lookups as the expired-window case.
                    if (dsCUSTDISC.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                    {
                        custig = dsCUSTDISC.Tables["APOS_Customer_Disc"].Rows[0]["Group_Code"].ToString();
                        string CustomerDisc = dsCUSTDISC.Tables["APOS_Customer_Disc"].Rows[0]["Discount"].ToString();
                        custdiscdate = dsCUSTDISC.Tables["APOS_Customer_Disc"].Rows[0]["Discount_Valid"].ToString();
                        custdiscto = dsCUSTDISC.Tables["APOS_Customer_Disc"].Rows[0]["Valid_To"].ToString();
                        // The customer's tax code is applied as soon as the row is active for tax,
                        // before the date check. So lblSaleGST changes even when the discount
                        // window has passed and a scheme discount is used instead.
                        if (dsCUSTDISC.Tables["APOS_Customer_Disc"].Rows[0]["TaxActive"].ToString().Equals("Y"))
                        {
                            taxcode = dsCUSTDISC.Tables["APOS_Customer_Disc"].Rows[0]["TaxCode"].ToString();
                            lblSaleGST.Text = taxcode;
                        }

                        // The window is inclusive at both ends. For example, a bill dated 10 Mar
                        // with a window of 1 Mar to 31 Mar takes the customer discount, while a
                        // bill dated 1 Apr falls through to the scheme lookup. Text that
                        // DateTime.Parse cannot read throws, and the general catch reports it.
                        if (Convert.ToDateTime(date) >= DateTime.Parse(custdiscdate) && Convert.ToDateTime(date) <= DateTime.Parse(custdiscto))
                        {
                            getappdisc = CustomerDisc;
                            txtDisc.Text = CustomerDisc;
                        }
                        else
                        {
                            // The four cdisctype checks are separate ifs, but they test one string
                            // against four distinct values, so at most one runs. If cdisctype
                            // matches none of them, txtDisc and getappdisc keep whatever they held
                            // before.
                            if (cdisctype == "ItemFixed")
                            {
                                // An "ItemFixed" scheme is looked up by the item code typed in
                                // txtCode and also returns the billed quantity, free quantity and
                                // free item code.
                                string Query3 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(Query3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                dsIF = new DataSet();
                                da.Fill(dsIF, "APOS_Discount_Master");
                                if (dsIF.Tables["APOS_Discount_Master"].Rows.Count > 0)
                                {
                                    // When idisctype is exactly "A - Amount", the flat DiscAmt
                                    // column is taken. Any other value takes the Discount column.
                                    if (idisctype == "A - Amount")
                                    {
                                        getappdisc = dsIF.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                    }
                                    else
                                    {
                                        getappdisc = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                    }

                                    // disctype and the range bounds are kept for add(), which
                                    // enforces the range only when disctype is "Open".
                                    disctype = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                    discrangefrm = dsIF.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                    discrangeto = dsIF.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                    billed = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Billed"].ToString();
                                    fqty = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Free_Qty"].ToString();
                                    freeitem = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Free_Item"].ToString();

                                    // Reads the free item's rate and unit from the item master,
                                    // scoped to this POS and firm.
                                    string Query4 = "select Rate,UOM from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm ";
                                    da = new SqlDataAdapter(Query4, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsIFRate = new DataSet();
                                    da.Fill(dsIFRate, "APOS_Item_Master");
                                    if (dsIFRate.Tables["APOS_Item_Master"].Rows.Count > 0)
                                    {
                                        frate = dsIFRate.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                                        fuom = dsIFRate.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();

                                    }
                                    else
                                    {
                                        // When the free item has no master row, its rate becomes
                                        // "0" and its unit becomes "No".
                                        frate = "0";
                                        fuom = "No";
                                    }

                                    // Reads stock on hand, free quantity and description for the
                                    // free item at the default location defloc.
                                    string Query5 = "select QOH,Free_Qty,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm ";
                                    da = new SqlDataAdapter(Query5, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsIFQoh = new DataSet();
                                    da.Fill(dsIFQoh, "APOS_PurchaseMaster");
                                    // When there is no purchase row, iqoh, ifqty and fdescription
                                    // are left as they were from an earlier lookup.
                                    if (dsIFQoh.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                                    {
                                        iqoh = dsIFQoh.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                                        ifqty = dsIFQoh.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString();
                                        fdescription = dsIFQoh.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Description"].ToString();
                                    }


                                    txtDisc.Text = getappdisc;
                                }
                                else
                                {
                                    // When no scheme row matches, the discount is zeroed. disctype
                                    // and the range fields are not reset here.
                                    getappdisc = "0";
                                    txtDisc.Text = "0";
                                }
                            }
                            // An "Item" scheme is keyed on the typed item code, like "ItemFixed",
                            // but it reads no free-item data.
                            if (cdisctype == "Item")
                            {
                                string Query6 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(Query6, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsI = new DataSet();
                                da.Fill(dsI, "APOS_Discount_Master");
                                if (dsI.Tables["APOS_Discount_Master"].Rows.Count > 0)
                                {
                                    if (idisctype == "A - Amount")
                                    {
                                        getappdisc = dsI.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                    }
                                    else
                                    {
                                        getappdisc = dsI.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                    }
                                    disctype = dsI.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                    discrangefrm = dsI.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                    discrangeto = dsI.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                    txtDisc.Text = getappdisc;
                                }
                                else
                                {
                                    getappdisc = "0";
                                    txtDisc.Text = "0";
                                }
                            }
                            // A "Category" scheme is keyed on the item's category code ic rather
                            // than the item code.
                            if (cdisctype == "Category")
                            {
                                string Query8 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(Query8, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", ic);
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsC = new DataSet();
                                da.Fill(dsC, "APOS_Discount_Master");
                                if (dsC.Tables["APOS_Discount_Master"].Rows.Count > 0)
                                {
                                    if (idisctype == "A - Amount")
                                    {
                                        getappdisc = dsC.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                    }
                                    else
                                    {
                                        getappdisc = dsC.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                    }
                                    disctype = dsC.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                    discrangefrm = dsC.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                    discrangeto = dsC.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                    txtDisc.Text = getappdisc;
                                }
                                else
                                {
                                    getappdisc = "0";
                                    txtDisc.Text = "0";
                                }
                            }
                            // A "Group" scheme is keyed on the item's group code ig, the same key
                            // used for the customer discount above.
                            if (cdisctype == "Group")
                            {
                                string Query7 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(Query7, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", ig);
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsG = new DataSet();
                                da.Fill(dsG, "APOS_Discount_Master");
                                if (dsG.Tables["APOS_Discount_Master"].Rows.Count > 0)
                                {

                                    if (idisctype == "A - Amount")
                                    {
                                        getappdisc = dsG.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                    }
                                    else
                                    {
                                        getappdisc = dsG.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                    }
                                    disctype = dsG.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                    discrangefrm = dsG.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                    discrangeto = dsG.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                    txtDisc.Text = getappdisc;
                                }
                                else
                                {
                                    getappdisc = "0";
                                    txtDisc.Text = "0";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the customer has no active discount row for this group.
                        // This branch repeats the four scheme lookups of the expired-window
                        // branch.
                        if (cdisctype == "ItemFixed")
                        {
                            // Same "ItemFixed" query as in the expired-window branch: the Code
                            // column is matched against the typed item code.
                            string Query3 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(Query3, con);
                            da.SelectCommand.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dsIF = new DataSet();
                            da.Fill(dsIF, "APOS_Discount_Master");
                            if (dsIF.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                // As above, the literal "A - Amount" selects the flat DiscAmt
                                // value, and anything else selects Discount.
                                if (idisctype == "A - Amount")
                                {
                                    getappdisc = dsIF.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                }
                                else
                                {
                                    getappdisc = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                }

                                disctype = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                discrangefrm = dsIF.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                discrangeto = dsIF.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                // Billed, Free_Qty and Free_Item are only filled in for
                                // "ItemFixed", so after other scheme types these fields hold
                                // earlier values.
                                billed = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Billed"].ToString();
                                fqty = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Free_Qty"].ToString();
                                freeitem = dsIF.Tables["APOS_Discount_Master"].Rows[0]["Free_Item"].ToString();

                                string Query4 = "select Rate,UOM from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm ";
                                da = new SqlDataAdapter(Query4, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsIFRate = new DataSet();
                                da.Fill(dsIFRate, "APOS_Item_Master");
                                if (dsIFRate.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {

                                    frate = dsIFRate.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                                    fuom = dsIFRate.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();

                                }
                                else
                                {
                                    // On this path a missing free item gives rate "0" and an empty
                                    // unit, whereas the expired-window path sets the unit to "No".
                                    frate = "0";
                                    fuom = "";
                                }

                                string Query5 = "select QOH,Free_Qty,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm ";
                                da = new SqlDataAdapter(Query5, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsIFQoh = new DataSet();
                                da.Fill(dsIFQoh, "APOS_PurchaseMaster");
                                // Stock and description of the free item are taken from the first
                                // purchase row at defloc, if there is one.
                                if (dsIFQoh.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                                {
                                    iqoh = dsIFQoh.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                                    ifqty = dsIFQoh.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString();
                                    fdescription = dsIFQoh.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Description"].ToString();
                                }
                                txtDisc.Text = getappdisc;
                            }
                            else
                            {
                                // No matching "ItemFixed" scheme row leaves a zero discount.
                                getappdisc = "0";
                                txtDisc.Text = "0";
                            }
                        }
                        // "Item" lookup on this path, with the same key and columns as the
                        // expired-window version.
                        if (cdisctype == "Item")
                        {
                            string Query6 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(Query6, con);
                            da.SelectCommand.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsI = new DataSet();
                            da.Fill(dsI, "APOS_Discount_Master");
                            // The first matching row wins. Any further rows for the same code and
                            // scheme are ignored.
                            if (dsI.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                if (idisctype == "A - Amount")
                                {
                                    getappdisc = dsI.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                }
                                else
                                {
                                    getappdisc = dsI.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                }
                                disctype = dsI.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                discrangefrm = dsI.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                discrangeto = dsI.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                txtDisc.Text = getappdisc;
                            }
                            else
                            {
                                getappdisc = "0";
                                txtDisc.Text = "0";
                            }
                        }
                        // "Category" lookup on this path, matched on ic.
                        if (cdisctype == "Category")
                        {
                            string Query8 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(Query8, con);
                            da.SelectCommand.Parameters.AddWithValue("@Code", ic);
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsC = new DataSet();
                            da.Fill(dsC, "APOS_Discount_Master");
                            if (dsC.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                if (idisctype == "A - Amount")
                                {
                                    getappdisc = dsC.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                }
                                else
                                {
                                    getappdisc = dsC.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                }
                                disctype = dsC.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                discrangefrm = dsC.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                discrangeto = dsC.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                txtDisc.Text = getappdisc;
                            }
                            else
                            {
                                getappdisc = "0";
                                txtDisc.Text = "0";
                            }
                        }
                        // "Group" lookup on this path, matched on ig.
                        if (cdisctype == "Group")
                        {
                            string Query7 = "select Discount,DiscAmt,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(Query7, con);
                            da.SelectCommand.Parameters.AddWithValue("@Code", ig);
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsG = new DataSet();
                            da.Fill(dsG, "APOS_Discount_Master");
                            // When a row exists, the same three descriptive fields are refreshed
                            // and the chosen discount is shown.
                            if (dsG.Tables["APOS_Discount_Master"].Rows.Count > 0)
                            {
                                if (idisctype == "A - Amount")
                                {
                                    getappdisc = dsG.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                                }
                                else
                                {
                                    getappdisc = dsG.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                                }
                                disctype = dsG.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                                discrangefrm = dsG.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                                discrangeto = dsG.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                                txtDisc.Text = getappdisc;
                            }
                            else
                            {
                                getappdisc = "0";
                                txtDisc.Text = "0";
                            }
                        }
                    }

                }

                // Normal exit. The finally block still closes the connection.
                return;
            }
            catch (SqlException sqlEx)
            {
                // Only the exception text is shown. Fields already assigned before the failure
                // keep their new values.
                MessageBox.Show(sqlEx.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                // Runs on every exit, including the Sodexo path, which never touched the database.
                con.Close();
            }
        }
        /// <summary>
        /// Checks the current entry line and passes it to addAutoItemGrid. The entered values are
        /// checked in order, and the first failure shows a hint, moves focus to that field and
        /// returns. It then confirms the item exists, and checks expiry, the rate floor, stock and
        /// the discount range. Several branches end without adding and without returning early, and
        /// then fall through to the final return.
        /// </summary>
        public void add()
        {
            // When bcprice is "True", the rate floor check further down compares the typed rate
            // with purcost1. Otherwise sellqoh is "0" and that comparison uses zero.
            if (bcprice == "True") { sellqoh = txtRate.Text.Trim(); } else { sellqoh = "0"; }
            Regex rx;
            rx = new Regex("^[0-9]*$");

            // The serial number, item code and rate are each required after trimming, so a field
            // holding only spaces counts as blank.
            if (string.IsNullOrEmpty(txtSNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Serial No.", txtSNo);
                txtSNo.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Item Code Should not blank", txtCode);
                txtCode.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Item Rate Shouldn't Empty", txtRate);
                txtRate.Focus();
                return;
            }
            if (numericUpDown1.Value.ToString() == "")
            {
                MessageBox.Show("Please Enter Quantity");
                numericUpDown1.Focus();
                return;
            }
            // A quantity of zero or less is rejected and the spinner is reset to 1 before
            // returning.
            if (Convert.ToDouble(numericUpDown1.Value) <= 0 || Convert.ToDouble(numericUpDown1.Value) <= 0)
            {
                MessageBox.Show("Quantity should be greater than 0");
                numericUpDown1.Value = 1;
                numericUpDown1.Focus();
                return;
            }

            try
            {
                // The connection is opened explicitly here for the SqlDataReader, unlike the
                // DataAdapter fills in GETDISCOUNT.
                con.Open();
                bool itemCodeExists = false;
                // The existence check matches Item_Code only, with no POS or firm condition.
                string Query1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code";
                cmd = new SqlCommand(Query1, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                SqlDataReader dr1 = null;
                dr1 = cmd.ExecuteReader();
                // HasRows is read before the connection is closed, because closing the connection
                // also ends the open reader.
                itemCodeExists = ((dr1 != null) && dr1.HasRows);
                con.Close();

                if (itemCodeExists == true)
                {
                    // A blank description shows a hint but adds nothing. Control then skips to the
                    // final return.
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Item Description Should not blank", txtDescription);
                        txtDescription.Focus();
                    }
                    else
                    {
                        // Expiry is a strict comparison, so an item whose expiry date equals the
                        // bill date can still be sold. For example, with a bill dated 5 Jun, an
                        // expiry of 5 Jun passes and an expiry of 4 Jun is refused.
                        if (DateTime.Parse(date) > DateTime.Parse(itemexpiry))
                        {
                            MessageBox.Show("You can't sale item because item has been expired");
                            txtCode.Text = "";
                            txtCode.Focus();                           
                        }
                        else
                        {
                            // For example, if sellqoh is 45 and purcost1 is 50, the line is
                            // refused, txtRate is restored to sellrate, and the method returns.
                            if (Convert.ToDouble(sellqoh) < Convert.ToDouble(purcost1))
                            {
                                MessageBox.Show("Item Rate should not be less than purchase cost", "Rate Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txtRate.Text = sellrate;
                                return;
                            }

                            // cqoh "True" turns on stock control. The quantity may not exceed the
                            // quantity on hand shown in txtQOH.
                            if (cqoh == "True")
                            {
                                if ((Convert.ToDouble(txtQOH.Text.Trim()) <= 0) || (Convert.ToDouble(txtQOH.Text.Trim()) <= 0))
                                {
                                    // Zero or negative stock blocks the line, but the method does
                                    // not return, so it continues to the cqoh "False" test, which
                                    // is also false here.
                                    MessageBox.Show("QOH Should be greater than 0");
                                }
                                else
                                {
                                    // For example, with a quantity of 3 and QOH 2, the line is
                                    // refused and the quantity is reset to 1. A quantity of 2
                                    // against QOH 2 is allowed.
                                    if (Convert.ToDouble(numericUpDown1.Value) > Convert.ToDouble(txtQOH.Text.Trim()))
                                    {
                                        MessageBox.Show("Quantity should be less than or equal to QOH");
                                        numericUpDown1.Value = 1;
                                        return;
                                    }
                                    // Only "Open" discounts are range-checked, using the bounds
                                    // GETDISCOUNT stored. For example, with a range of 0 to 10, a
                                    // typed 12 is refused and 10 is accepted, because both ends
                                    // are inclusive.
                                    if (disctype == "Open")
                                    {
                                        if (Convert.ToDouble(txtDisc.Text.Trim()) > Convert.ToDouble(discrangeto) || Convert.ToDouble(txtDisc.Text.Trim()) < Convert.ToDouble(discrangefrm))
                                        {
                                            MessageBox.Show("Discount should be in range from '" + discrangefrm + "' to '" + discrangeto + "'");                                          
                                        }
                                        else
                                        {
                                            // itemrateget takes the rate text as typed immediately
                                            // before the grid call.
                                            itemrateget = txtRate.Text.Trim();
                                            addAutoItemGrid();
                                        }

                                    }
                                    else
                                    {
                                        itemrateget = txtRate.Text.Trim();
                                        addAutoItemGrid();
                                    }
                                }
                            }

                            // cqoh "False" skips all stock checks. If cqoh is neither "True" nor
                            // "False", nothing is added.
                            if (cqoh == "False")
                            {
                                if (disctype == "Open")
                                {
                                    // Same inclusive range test as in the stock-checked branch.
                                    if (Convert.ToDouble(txtDisc.Text.Trim()) > Convert.ToDouble(discrangeto) || Convert.ToDouble(txtDisc.Text.Trim()) < Convert.ToDouble(discrangefrm))
                                    {
                                        MessageBox.Show("Discount should be in range from '" + discrangefrm + "' and '" + discrangeto + "'");
                                    }
                                    else
                                    {
                                        itemrateget = txtRate.Text.Trim();
                                        addAutoItemGrid();
                                    }
                                }
                                else
                                {
                                    itemrateget = txtRate.Text.Trim();
                                    addAutoItemGrid();
                                }
                            }
                        }
                    }

                }

                // An unknown code clears the code box and returns focus there so the user can
                // retype it.
                if (itemCodeExists == false)
                {
                    MessageBox.Show("Item Code doesn't exist");
                    txtCode.Text = "";
                    txtCode.Focus();
                }

                return;
            }
            catch (SqlException ex)
            {
                string myerr;
                myerr = ex.ToString();
                // The user sees one fixed message for every SQL or other error, and the exception
                // text goes no further than the local variable.
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (Exception ex)
            {
                string myerr;
                myerr = ex.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            finally
            {
                // Closes the connection on every exit from the try block, including the early
                // returns inside it.
                con.Close();
            }
        }
    }
}
