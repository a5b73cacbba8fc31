/*
 * Handles the work done around a finished bill on the billing form: it draws a UPI payment QR
 * image to a JPEG file, issues automatic coupons from active amount ranges, marks a redeemed
 * coupon as used, and sends SMS, WhatsApp and e-mail notices. It also opens helper forms for
 * settlement mode, lookup, unit selection and serial numbers, and gates item entry by a time
 * window. The methods share the form's fields con, da, ds, dt and cmd, replacing them on each use.
 * Each write opens con just before executing and closes it afterwards, and the finally blocks
 * close it again when a step throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using POS.CLASS;
using ZXing.QrCode;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Picks the QR source by defqr, builds a UPI pay URI, renders it at 250 by 250 pixels and
        /// saves it. The file name is the folder, the POS code, "-", the bill number after
        /// REPLACEPATTERN, "-", the session and "PQR.jpg"; for POS code P1, replaced bill number 12
        /// and session S the name ends in "P1-12-SPQR.jpg". The folder is concatenated directly, so
        /// path and networkpath must end with a separator. When the chosen account field is empty,
        /// no file is written.
        /// </summary>
        private void GENERATEQRCODE()
        {
            try
            {
                // The comparison is exact and case-sensitive, so any other text sends control to
                // the UPI-id branch; a null defqr throws and is reported under ERROR 6406.
                if (defqr.Equals("ACCOUNT QR"))
                {
                    // Without an account number, nothing is drawn in this branch.
                    if (!string.IsNullOrEmpty(accountno))
                    {
                        // options
                        optionqrcode = new QrCodeEncodingOptions
                        {
                            DisableECI = true,
                            CharacterSet = "UTF-8",
                            Width = 250,
                            Height = 250,
                        };
                        // Create Code
                        var qrwriter = new ZXing.BarcodeWriter();
                        qrwriter.Format = ZXing.BarcodeFormat.QR_CODE;
                        qrwriter.Options = optionqrcode;
                        var QR = new ZXing.BarcodeWriter();
                        QR.Options = optionqrcode;
                        QR.Format = ZXing.BarcodeFormat.QR_CODE;
                        var result = new Bitmap(QR.Write($"upi://pay?pa=" + accountno + "@" + ifsccode + ".ifsc.npci" + "&pn=" + accountname + "&am=" + txtNAmount.Text.Trim() + "&tn=" + tranremark + "" + "&cu=INR&mode=02"));
                        // The qronnetworkpath flag selects the local path only when it is exactly
                        // "N"; any other value saves to networkpath.
                        result.Save((qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR" + ".jpg");
                        result.Dispose();
                    }
                }
                else
                {
                    // Without a UPI id, nothing is drawn in this branch.
                    if (!string.IsNullOrEmpty(accountupi))
                    {
                        // options
                        optionqrcode = new QrCodeEncodingOptions
                        {
                            DisableECI = true,
                            CharacterSet = "UTF-8",
                            Width = 250,
                            Height = 250,
                        };
                        // Create Code
                        var qrwriter = new ZXing.BarcodeWriter();
                        qrwriter.Format = ZXing.BarcodeFormat.QR_CODE;
                        qrwriter.Options = optionqrcode;
                        // qrcodetext is a form field, so it is reset here before the URI is
                        // rebuilt for this bill.
                        qrcodetext = "";
                        qrcodetext = "upi://pay?pa=" + accountupi + "&pn=" + accountname +
                            "&am=" + txtNAmount.Text.Trim() + "&tn=" + tranremark + "&cu=INR&mode=02";
                        // orgid and sign are appended only when configured, after the fixed mode
                        // parameter.
                        if (!string.IsNullOrEmpty(upiorgid))
                        {
                            qrcodetext = qrcodetext + "&orgid=" + upiorgid;
                        }
                        if (!string.IsNullOrEmpty(upiencodedsign))
                        {
                            qrcodetext = qrcodetext + "&sign=" + upiencodedsign;
                        }
                        var QR = new ZXing.BarcodeWriter();
                        QR.Options = optionqrcode;
                        QR.Format = ZXing.BarcodeFormat.QR_CODE;
                        var result = new Bitmap(QR.Write($"" + qrcodetext));
                        result.Save((qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR" + ".jpg");
                        result.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in building or saving leaves no image for this bill and only shows
                // the message.
                MessageBox.Show(ex.Message, "ERROR 6406", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Issues coupons for the bill. Each active range whose EndDate is after the bill date is
        /// tested against the bill amount. Each range that contains it is read again for its coupon
        /// amount and validity dates, and one AUTO_COUPON row is inserted. If two ranges both
        /// contain the amount, each inserts a row with the same coupon number. When no range
        /// matches, percouamt keeps whatever value it held before.
        /// </summary>
        private void GENERATECOUPON()
        {
            try
            {
                string rangeqry, rangeqry1, rangeinsqry;
                // Mode "A" tests the gross amount plus advance; any other value tests the tax
                // amount box instead.
                if (coupnval == "A")
                {
                    rangeqry = "select MinAmount,MaxAmount from AUTO_COUPONRANGE where Active='Y' and EndDate>@EndDate";
                    // The adapter opens and closes the connection itself during Fill, so con is
                    // opened only around the insert.
                    da = new SqlDataAdapter(rangeqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        couminvalue = dr["MinAmount"].ToString();
                        coumaxvalue = dr["MaxAmount"].ToString();
                        // Both ends are inclusive. For example, gross 900 plus advance 100 gives
                        // 1000, which matches a 500 to 1000 range but not a 1000.01 to 2000 range.
                        // Non-numeric text in any box throws FormatException, reported under ERROR
                        // 6527.
                        if (Convert.ToDouble(txtGAMT.Text.Trim()) + Convert.ToDouble(txtAdvAmt.Text.Trim()) >= Convert.ToDouble(couminvalue) && Convert.ToDouble(txtGAMT.Text.Trim()) + Convert.ToDouble(txtAdvAmt.Text.Trim()) <= Convert.ToDouble(coumaxvalue))
                        {
                            // The second query matches on the exact min and max of the row just
                            // tested and repeats the Active and EndDate filter. Only its first row
                            // is used.
                            rangeqry1 = "select CouAmount,FromDate,ToDate from AUTO_COUPONRANGE where MinAmount=@MinAmount and MaxAmount=@MaxAmount and Active='Y' and EndDate>@EndDate";
                            da = new SqlDataAdapter(rangeqry1, con);
                            da.SelectCommand.Parameters.AddWithValue("@MinAmount", dr["MinAmount"]);
                            da.SelectCommand.Parameters.AddWithValue("@MaxAmount", dr["MaxAmount"]);
                            da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));
                            ds = new DataSet();
                            da.Fill(ds, "AUTO_COUPONRANGE");
                            if (ds.Tables["AUTO_COUPONRANGE"].Rows.Count > 0)
                            {
                                // The column is read as couAmount while the query selects
                                // CouAmount; DataTable column lookup by name ignores case when no
                                // exact match exists.
                                percouamt = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["couAmount"].ToString();
                                actcoufdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["FromDate"].ToString();
                                actcoutdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["ToDate"].ToString();
                                rangeinsqry = "insert into AUTO_COUPON(Cust_Code,POS_Code,DPOS,CouponNo,BarCouponNo,BillNo,BillAmount,BillActAmount,CouponAmt,CouDate,ActFromDate,ActToDate,GU,Session,Firm)" +
                                    "values(@Cust_Code,@POS_Code,@DPOS,@CouponNo,@BarCouponNo,@BillNo,@BillAmount,@BillActAmount,@CouponAmt,@CouDate,@ActFromDate,@ActToDate,@GU,@Session,@Firm)";
                                cmd = new SqlCommand(rangeinsqry, con);
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                                // The coupon number is the bill number followed by the part of the
                                // customer code after its first "G". For bill B12 and customer
                                // G0045 it is "B120045". With no "G", IndexOf gives -1, the
                                // substring starts at 0, and the whole code is appended, for
                                // example "B12C77".
                                cmd.Parameters.AddWithValue("@CouponNo", txtBillNo.Text.Trim() + (txtCustomer.Text.Trim().Substring((txtCustomer.Text.Trim().IndexOf("G") + 1))));
                                // The barcode value is the same coupon number wrapped in
                                // asterisks.
                                cmd.Parameters.AddWithValue("@BarCouponNo", "*" + txtBillNo.Text.Trim() + (txtCustomer.Text.Trim().Substring((txtCustomer.Text.Trim().IndexOf("G") + 1))) + "*");
                                cmd.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
                                // The stored bill amount is the gross amount alone, without the
                                // advance that was added for the range test.
                                cmd.Parameters.AddWithValue("@BillAmount", txtGAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@BillActAmount", txtNAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@CouponAmt", percouamt);
                                cmd.Parameters.AddWithValue("@CouDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@ActFromDate", Convert.ToDateTime(actcoufdate));
                                cmd.Parameters.AddWithValue("@ActToDate", Convert.ToDateTime(actcoutdate));
                                // New coupons start with GU "N"; UPDATECOUSTATUS sets it to "Y"
                                // when the coupon is redeemed.
                                cmd.Parameters.AddWithValue("@GU", "N");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // If ExecuteNonQuery throws, the finally block closes the
                                // connection that was opened here.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // This applies only when the range disappeared between the two
                                // queries; the coupon amount then reads as zero and no row is
                                // inserted.
                                percouamt = "0.00";
                            }
                        }
                    }
                }
                else
                {
                    rangeqry = "select MinAmount,MaxAmount from AUTO_COUPONRANGE where Active='Y' and EndDate>@EndDate";
                    da = new SqlDataAdapter(rangeqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        couminvalue = dr["MinAmount"].ToString();
                        coumaxvalue = dr["MaxAmount"].ToString();
                        // In this mode the tax amount box alone is the tested value; for example,
                        // 750 falls in a 500 to 1000 range.
                        if (Convert.ToDouble(txtTaxAmt.Text.Trim()) >= Convert.ToDouble(couminvalue) && Convert.ToDouble(txtTaxAmt.Text.Trim()) <= Convert.ToDouble(coumaxvalue))
                        {
                            rangeqry1 = "select CouAmount,FromDate,ToDate from AUTO_COUPONRANGE where MinAmount=@MinAmount and MaxAmount=@MaxAmount and Active='Y' and EndDate>@EndDate";
                            da = new SqlDataAdapter(rangeqry1, con);
                            da.SelectCommand.Parameters.AddWithValue("@MinAmount", dr["MinAmount"]);
                            da.SelectCommand.Parameters.AddWithValue("@MaxAmount", dr["MaxAmount"]);
                            da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));
                            ds = new DataSet();
                            da.Fill(ds, "AUTO_COUPONRANGE");
                            if (ds.Tables["AUTO_COUPONRANGE"].Rows.Count > 0)
                            {
                                percouamt = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["couAmount"].ToString();
                                actcoufdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["FromDate"].ToString();
                                actcoutdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["ToDate"].ToString();
                                rangeinsqry = "insert into AUTO_COUPON(Cust_Code,POS_Code,DPOS,CouponNo,BarCouponNo,BillNo,BillAmount,BillActAmount,CouponAmt,CouDate,ActFromDate,ActToDate,GU,Session,Firm)" +
                                    "values(@Cust_Code,@POS_Code,@DPOS,@CouponNo,@BarCouponNo,@BillNo,@BillAmount,@BillActAmount,@CouponAmt,@CouDate,@ActFromDate,@ActToDate,@GU,@Session,@Firm)";
                                cmd = new SqlCommand(rangeinsqry, con);
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@CouponNo", txtBillNo.Text.Trim() + (txtCustomer.Text.Trim().Substring((txtCustomer.Text.Trim().IndexOf("G") + 1))));
                                cmd.Parameters.AddWithValue("@BarCouponNo", "*" + txtBillNo.Text.Trim() + (txtCustomer.Text.Trim().Substring((txtCustomer.Text.Trim().IndexOf("G") + 1))) + "*");
                                cmd.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
                                // In this branch the stored bill amount is the tax amount text.
                                cmd.Parameters.AddWithValue("@BillAmount", txtTaxAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@BillActAmount", txtNAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@CouponAmt", percouamt);
                                cmd.Parameters.AddWithValue("@CouDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@ActFromDate", Convert.ToDateTime(actcoufdate));
                                cmd.Parameters.AddWithValue("@ActToDate", Convert.ToDateTime(actcoutdate));
                                cmd.Parameters.AddWithValue("@GU", "N");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                percouamt = "0.00";
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors, such as bad number or date text, get separate
                // codes; either way the remaining ranges are skipped.
                MessageBox.Show(ex.Message, "ERROR 6523", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 6527", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Marks the coupon typed in txtCOUCODE as used against the current bill, recording its
        /// number and date. The row is found by coupon number, session and firm. A blank code does
        /// nothing. A code with no match updates zero rows and shows no message.
        /// </summary>
        private void UPDATECOUSTATUS()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCOUCODE.Text.Trim()))
                {
                    string usq;
                    usq = "update AUTO_COUPON set GU='Y',ABillNo=@ABillNo,ABillDate=@ABillDate where CouponNo=@CouponNo and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(usq, con);
                    cmd.Parameters.AddWithValue("@ABillNo", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@ABillDate", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@CouponNo", txtCOUCODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 6556", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 6560", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Sends the bill notices. It copies the customer, bill and point values into locals, calls
        /// getClear, then sends the admin notice and the customer notices. It records card points
        /// through a stored procedure and finally e-mails the bill. Each message goes through the
        /// WhatsApp class or the SMS classes depending on defmsgtype. An exception stops every
        /// later step, including the e-mail.
        /// </summary>
        private void GETSSMS()
        {
            try
            {
                gmbno = txtContactNo.Text.Trim();
                string sb = "", smb = "";
                string cname, bno, emails, cust, cardqry;
                string tpn = "", cpn = "0";
                double currp = 0.00;
                // The earned points are formatted with two decimals; for example, calpoint 12.5
                // becomes "12.50".
                sb = calpoint.ToString("0.00");
                smb = txtDPoint.Text.Trim();
                cname = txtCustName.Text.Trim();
                bno = txtBillNo.Text.Trim();
                emails = txtEMAILID.Text.Trim();
                cust = txtCard.Text.Trim();
                currp = currpoint;
                tpn = totalpoint;
                string scode;
                scode = getposcode;
                cpn = txtGAMT.Text.Trim();
                sendcustsms = custsms;
                // Each value the senders use was copied before this call, so the messages carry
                // the values captured above.
                getClear();
                // The admin amount notice goes to OPHNO and does not depend on the customer having
                // a number.
                if (smsadmamt == "Y")
                {
                    // Only the exact text "Whats App Automation" selects the WhatsApp senders; any
                    // other type uses the SMS classes.
                    if (defmsgtype.Equals("Whats App Automation"))
                    {
                        CLASS.WHATSAPPAUTOMATION.SendAmtAdminSms(cname, OPHNO, bno, cpn, defmsgtype, firm, session);
                    }
                    else
                    {
                        CLASS.SENDSMSAMTADMIN.SendSms(cname, OPHNO, bno, cpn, defmsgtype, firm, session);
                    }
                }
                // Customer notices need a contact number and sendcustsms equal to the exact string
                // "True".
                if (!string.IsNullOrEmpty(gmbno) && sendcustsms == "True")
                {
                    // With smsbillall "Y", one combined call receives every flag. Otherwise each
                    // enabled notice below is sent as a separate message.
                    if (smsbillall == "Y")
                    {
                        if (defmsgtype.Equals("Whats App Automation"))
                        {
                            CLASS.WHATSAPPAUTOMATION.SendBAllSms(cname, gmbno, bno, date, cpn, sb, smb, tpn, cust, smsamt, smsbill, spoint, sdpoint, pntsms, defmsgtype, firm, session);
                        }
                        else
                        {
                            CLASS.SENDBALLSMS.SendSms(cname, gmbno, bno, date, cpn, sb, smb, tpn, cust, smsamt, smsbill, spoint, sdpoint, pntsms, defmsgtype, firm, session);
                        }
                    }
                    else
                    {
                        if (smsamt == "Y")
                        {
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                CLASS.WHATSAPPAUTOMATION.SendAmtSms(cname, gmbno, bno, date, cpn, defmsgtype, firm, session);
                            }
                            else
                            {
                                CLASS.SENDSMSAMT.SendSms(cname, gmbno, bno, date, cpn, defmsgtype, firm, session);
                            }
                        }
                        if (smsbill == "Y")
                        {
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                CLASS.WHATSAPPAUTOMATION.SendSms(cname, gmbno, defmsgtype, firm, session);
                            }
                            else
                            {
                                CLASS.SENDSMS.SendSms(cname, gmbno, defmsgtype, firm, session);
                            }
                        }
                        // Points are announced only when nonzero. sb comes from ToString and is
                        // never empty, so calpoint 0 gives "0.00" and no message.
                        if (spoint == "Y" && !string.IsNullOrEmpty(sb) && Convert.ToDouble(sb) != 0 && Convert.ToDouble(sb) != 0)
                        {
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                CLASS.WHATSAPPAUTOMATION.SendPointSms(gmbno, sb, cname, defmsgtype, firm, session);
                            }
                            else
                            {
                                CLASS.SENDSPOINT.SendSms(gmbno, sb, cname, defmsgtype, firm, session);
                            }
                        }
                        // smb comes straight from the redeemed-points box; text that is not a
                        // number throws here and is reported under ERROR 6718.
                        if (sdpoint == "Y" && !string.IsNullOrEmpty(smb) && Convert.ToDouble(smb) != 0 && Convert.ToDouble(smb) != 0)
                        {
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                CLASS.WHATSAPPAUTOMATION.SendPointRdmSms(gmbno, smb, cname, defmsgtype, firm, session);
                            }
                            else
                            {
                                CLASS.SENDSMSRDMPOINT.SendSms(gmbno, smb, cname, defmsgtype, firm, session);
                            }
                        }
                        if (!string.IsNullOrEmpty(cust))
                        {
                            // For a card holder, the message text, card, current and total points
                            // are recorded with response "Success" before any card-point message
                            // is sent. The record is written even when pntsms is not "Y".
                            smsg = firm + "\n\n" + "DEAR " + cname + ", YOUR CARD NO IS " + cust +
                                ". YOUR TOTAL POINT IS " + tpn + ". THANKS FOR VISIT HERE & TRUSTING US ENJOY SHOPPING!";
                            cmd = new SqlCommand("PNTSMSRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@MobileNo", gmbno);
                            cmd.Parameters.AddWithValue("@smstext", smsg);
                            cmd.Parameters.AddWithValue("@CUSTCARD", cust);
                            cmd.Parameters.AddWithValue("@CURRPOINT", currp);
                            cmd.Parameters.AddWithValue("@TOTALPOINT", tpn);
                            cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@sResponse", "Success");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            if (pntsms == "Y")
                            {
                                if (defmsgtype.Equals("Whats App Automation"))
                                {
                                    CLASS.WHATSAPPAUTOMATION.SendCPointSms(cname, cust, tpn, gmbno, defmsgtype, firm, session);
                                }
                                else
                                {
                                    CLASS.SENDCPOINTSMS.SendSms(cname, cust, tpn, gmbno, defmsgtype, firm, session);
                                }
                            }
                        }
                    }
                }
                // E-mail goes out only when sim is "Y" and the customer has an address.
                if (sim == "Y" && !string.IsNullOrEmpty(emails))
                {
                    cardqry = "select Bill_Type from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(cardqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    // When no sale-info row exists for this POS and firm, btype keeps the value it
                    // held before.
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        btype = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();
                    }
                    // With sformat "Y", the configured billformat replaces the type read from the
                    // table.
                    if (sformat == "Y")
                    {
                        btype = billformat;
                    }
                    SENDIM.SendMail(bno, date, firm, session, scode, eid, epwd, emails, sno, btype, comsname);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 6714", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 6718", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the settlement-mode form when the box is checked; unchecking does nothing here. A
        /// bill number is required, and the payment QR box is cleared so that only one of the two
        /// paths is active.
        /// </summary>
        private void chkMSMode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMSMode.Checked)
            {
                if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
                {
                    MessageBox.Show("Bill No. Shouldn't Empty");
                    return;
                }
                chkPaymentQR.Checked = false;
                mstval = "0";
                // A blank credit-note box counts as 0.00; the advance box has no such default, so
                // blank advance text throws when converted below.
                cnamt = (string.IsNullOrEmpty(txtCNAMT.Text.Trim()) ? "0.00" : txtCNAMT.Text.Trim());
                MSMODE frmMSMode = new MSMODE(this);
                // The amount due is net plus sframt plus schrgper, minus credit note and advance.
                // For net 1000, sframt 20, schrgper 0, credit 50 and advance 100 it is "870.00".
                // Invoke on the UI thread runs DATA synchronously, so the values reach the form
                // before it is shown.
                Invoke(new delPassMS(frmMSMode.DATA), new object[]{bform, txtBillNo, (Convert.ToDouble(txtNAmount.Text.Trim()) + sframt + schrgper - Convert.ToDouble(cnamt) - Convert.ToDouble(txtAdvAmt.Text.Trim())).ToString("0.00"), txtCard, txtContactNo,
                lblCardValue, mstval, cdactivate, billqrdisplay, screenno, getposcode, defloc, session, firm, cnamt});
                mstval = "0";
                // With this form as Owner, the child window stays above the billing form.
                frmMSMode.Owner = this;
                frmMSMode.Show();
            }
        }

        /// <summary>
        /// Opens the lookup list with the help key "CI POS Billing" and the current firm and
        /// session, passed before Show.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            helptext = "CI POS Billing";
            FormList frmLook = new FormList(this);
            Invoke(new delPASSPBSP(frmLook.TXTSPDATA), new object[]{helptext, firm, session});
            frmLook.Owner = this;
            frmLook.Show();
        }

        /// <summary>
        /// Routes the add button to one of three places. Alternate-unit selection runs when
        /// imactaltuom is true, activeadd is "True" and index is -1. Otherwise the serial-number
        /// form runs when serialNo is "True". In every other case BUTTONADD runs directly. The
        /// child forms receive the tag "PB".
        /// </summary>
        private void btnADDITEM_Click(object sender, EventArgs e)
        {
            // All three conditions must hold; for example, with index 0 the alternate-unit form is
            // skipped even when the flag is set.
            if (imactaltuom && activeadd.Equals("True") && index == -1)
            {
                bsnoform = "PB";
                MUOMSELECTION frmMUoMSELECTION = new MUOMSELECTION(this);
                Invoke(new delPASSMUOM(frmMUoMSELECTION.SSNODATA), new object[]{bsnoform, uom, seconduom, conversionunit, serialNo});
                frmMUoMSELECTION.Owner = this;
                frmMUoMSELECTION.Show();
            }
            else
            {
                if (serialNo == "True")
                {
                    bsnoform = "PB";
                    SerialNo frmSERIALNO = new SerialNo(this);
                    Invoke(new delPASSSERIALNO(frmSERIALNO.SSNODATA), new object[]{bsnoform, passserialno});
                    frmSERIALNO.Owner = this;
                    frmSERIALNO.Show();
                }
                else
                {
                    BUTTONADD();
                }
            }
        }

        /// <summary>
        /// When se is "Y", only additions made between ftime and ttime inclusive reach SEADD;
        /// outside that window only the cashier "Admin" may add. Parsing "HH:mm" gives today's date
        /// at that time, so the test compares time of day. For example, with 09:00 to 21:00, a
        /// non-admin at 21:30 gets the message. A window crossing midnight, such as 22:00 to 02:00,
        /// passes no time, so only Admin can add.
        /// </summary>
        private void BUTTONADD()
        {
            if (se == "Y")
            {
                // Text in ftime that cannot be parsed as a time throws here, and this method does
                // not catch it.
                if (DateTime.Parse(DateTime.Now.ToString("HH:mm")) >= DateTime.Parse(ftime))
                {
                    if (DateTime.Parse(DateTime.Now.ToString("HH:mm")) <= DateTime.Parse(ttime))
                    {
                        SEADD();
                    }
                    else
                    {
                        if (cashier == "Admin")
                        {
                            SEADD();
                        }
                        else
                        {
                            MessageBox.Show("YOU CAN PERFORM BILLING ONLY FROM SUPERVISOR ID LOGIN");
                        }
                    }
                }
                else
                {
                    if (cashier == "Admin")
                    {
                        SEADD();
                    }
                    else
                    {
                        MessageBox.Show("YOU CAN PERFORM BILLING ONLY FROM SUPERVISOR ID LOGIN");
                    }
                }
            }
            else
            {
                SEADD();
            }
        }
    }
}
