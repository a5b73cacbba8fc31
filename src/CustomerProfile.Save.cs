/*
 * Saves the customer profile form to SQL Server. It first validates the inputs, then either
 * updates the record for the code in cmbCustCode or inserts a new one, and writes the related
 * discount rows and per-POS credit rows. All database work goes through the form's shared con
 * connection and cmd command, and each step opens, runs and closes in turn, so the connection is
 * not left open between steps. The update path replaces all discount rows and upserts credit rows.
 * The insert path first asks a stored procedure whether another customer may be created, then
 * inserts everything and may send a message to the customer. Both paths end by resetting the form,
 * reloading the group-code grid and refreshing the customer series.
 */
#region USING DIRECTIVES

using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using POS.CLASS;
using System.Text.RegularExpressions;

#endregion

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Holds the text of whichever SQL statement is being built. It is overwritten before each
        /// new SqlCommand, so its value only matters between an assignment and the command built
        /// right after it.
        /// </summary>
        string sqry;
    /// <summary>
    /// Click handler for Save. It runs the checks in a fixed order and stops at the first one that
    /// fails. It then takes one of two database paths, chosen by rbtnCUSTM and rbtnCUSTN.
    /// Exceptions raised inside the try block are shown in a message box rather than propagated,
    /// and the finally block closes con on every exit, including the early returns inside the try.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
            // The gender code is "M" when rbtnM is checked and "F" otherwise, so a customer with
            // neither button checked is saved as "F". The value goes into @Cust_Gender on both
            // paths.
            check= rbtnM.Checked ? "M" : "F";
            // dobtype, custactdisc and custacttax are text flags computed once here and reused by
            // the queries further down. The two discount flags are applied alike to every discount
            // row written in this save.
            dobtype = checkYES.Checked ? "YES" : "NO";
            custactdisc = chkACTIVEDISC.Checked ? "Y" : "N";
            custacttax = chkTAXACTIVE.Checked ? "Y" : "N";
            cardvalue = string.IsNullOrEmpty(txtValue.Text.Trim()) ? "0.00" : Convert.ToDouble(txtValue.Text.Trim()).ToString("0.00");
            cardpoint = string.IsNullOrEmpty(txtPoint.Text.Trim()) ? "0.00" : Convert.ToDouble(txtPoint.Text.Trim()).ToString("0.00");
            remail = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z][\w\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
            // The GSTIN pattern is a two-digit prefix from 01 to 37, followed by a 13-character
            // block. The block is five letters, four digits, one letter, one character from 1-9 or
            // a letter, a Z or z, and one letter or digit. Because the block carries a +, one or
            // more such blocks are accepted after the prefix, and letters may be either case.
            rgstin = new System.Text.RegularExpressions.Regex(@"^([0]{1}[1-9]{1}|[1-2]{1}[0-9]{1}|[3]{1}[0-7]{1})([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$");
            // The mobile pattern is rebuilt from mobnolength on each click and needs exactly that
            // many digits and nothing else. With mobnolength 10, "9876543210" passes, while
            // "+919876543210" and "98765 43210" fail.
            rnumber= new System.Text.RegularExpressions.Regex(@"^\d{"+mobnolength+"}$");
            // A pin code, when given, must be exactly six digits after trimming: "560001" passes
            // and "5600012" fails.
            pincode = new System.Text.RegularExpressions.Regex(@"^\d{6}$");

            // The checks run in this order: customer code, name, pin code, required mobile, mobile
            // format, email, GSTIN. Each failure sets the shared tooltip title, shows the message
            // on the offending control, focuses it and returns. So only the first problem is
            // reported per click, and nothing has been written to the database yet.
            if (string.IsNullOrEmpty(cmbCustCode.Text.Trim()))
            {
                // ToolTipTitle is set before each Show because one tooltip instance serves every
                // check, and the title would otherwise carry over from the previous message.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Customer Code shouldn't empty", cmbCustCode);
                cmbCustCode.Focus();
                return;
            }
            // The name is only checked for being empty after trimming; its content is not
            // pattern-checked.
            if (string.IsNullOrEmpty(txtCName.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Customer Name shouldn't empty", txtCName);
                txtCName.Focus();
                return;
            }
            // Pin code, email and GSTIN are optional: each pattern is applied only when the
            // trimmed text is non-empty, so a blank field passes and is saved as an empty string.
            if (!string.IsNullOrEmpty(txtPincode.Text.Trim()) && !pincode.IsMatch(txtPincode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Please Enter Correct PinCode", txtPincode);
                txtPincode.Focus();
                return;
            }
            // phnoman is compared with the exact string "True", so any other value, including
            // "true" or null, makes the mobile number optional. An optional number that is entered
            // is still format-checked by the next block.
            if (phnoman == "True" && string.IsNullOrEmpty(txtMobileNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Mobile No. shouldn't empty", txtMobileNo);
                txtMobileNo.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(txtMobileNo.Text.Trim()) && !rnumber.IsMatch(txtMobileNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                // The message embeds the configured length; with mobnolength 10 it reads "Enter 10
                // digit mobile no.".
                tooltip.Show("Enter "+mobnolength+" digit mobile no.", txtMobileNo);
                txtMobileNo.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(txtEmailId.Text.Trim()) && !remail.IsMatch(txtEmailId.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Please Enter Correct Email Id", txtEmailId);
                txtEmailId.Focus();
                return;
            }
            // The GSTIN typed in txtTIN is what both save paths store in the Cust_TINNO column.
            if (!string.IsNullOrEmpty(txtTIN.Text.Trim()) && !rgstin.IsMatch(txtTIN.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Please Enter Correct GSTIN No.", txtTIN);
                txtTIN.Focus();
                return;
            }
            // Each database step below opens con, runs one command and closes it before the next,
            // so each statement commits on its own. If a later step throws, rows written by
            // earlier steps stay in the database, and the error message box is the only sign of
            // the partial save.
            try
            {
                {
                    // The default-customer stored procedure runs for both save paths, and before
                    // the card-number check. Its change to the default customer is therefore made
                    // even when the save then stops with the "already assigned" message.
                    cmd = new SqlCommand("CUSTOMERDEFAULTUPDATE", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "DEFAULTUPDATE");
                    cmd.Parameters.AddWithValue("@DefaultCust", cmbDEFCUST.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }

                // Update path: the row whose Cust_Code equals the trimmed cmbCustCode text is
                // overwritten. This block ends in return, so the insert block after it runs only
                // when rbtnCUSTM is not checked. With neither radio button checked, nothing is
                // written beyond the default-customer update.
                if (rbtnCUSTM.Checked)
                {
                    {
                        // The connection is opened here even when txtIdentifier is empty and no
                        // query runs, and it is closed straight after in both cases.
                        con.Open();
                        bool exists = false;
                        if (!(string.IsNullOrEmpty(txtIdentifier.Text.Trim())))
                        {
                            // A card clashes only with a different customer code whose status is
                            // not "InActive". So saving a customer with the card it already holds
                            // passes, and a card held by an inactive customer can be given to this
                            // one.
                            sqry = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier and Cust_Code<>@Cust_Code and Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sqry, con);
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            reader = cmd.ExecuteReader();
                            // HasRows is read while con is still open. Closing the connection
                            // afterwards also ends the reader, so the result must be captured in
                            // exists first.
                            exists = (reader != null && reader.HasRows);
                        }
                        else
                            exists = false;
                        con.Close();
                        if (exists)
                        {
                            MessageBox.Show("CARD ALREADY ASSIGNED TO ANOTHER USER");
                            txtIdentifier.Focus();
                            return;
                        }
                        // ucpnt selects between two UPDATE statements that differ only in the
                        // loyalty columns. With "N", the Value, Point and PreviousPoint columns
                        // keep their stored values; with any other value they are overwritten from
                        // cardvalue, cardpoint and oldpoint.
                        if (ucpnt=="N")
                        {
                            // Neither UPDATE sets Cust_CreditRating, Cust_RateCard, POS_Code,
                            // Cust_Status or AD, so those columns keep whatever the insert path
                            // wrote for this customer.
                            sqry = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Source=@Cust_Source,Cust_Address=@Cust_Address,Cust_Locality=@Cust_Locality,Cust_City=@Cust_City,Cust_State=@Cust_State, Cust_StateCode=@Cust_StateCode ,Cust_Country=@Cust_Country, Cust_PinCode=@Cust_PinCode,Cust_ShippingAddress=@Cust_ShippingAddress,Cust_PhoneNo=@Cust_PhoneNo,Cust_MobileNo=@Cust_MobileNo,Cust_Route=@Cust_Route,Cust_EmailId=@Cust_EmailId,Cust_Identifier=@Cust_Identifier,Cust_DOB=@Cust_DOB,Cust_TINNO=@Cust_TINNO,Cust_Gender=@Cust_Gender,Marital_Status=@Marital_Status,Cust_SpouseName=@Cust_SpouseName,Cust_SpouseDOB=@Cust_SpouseDOB,Cust_MarriageDate=@Cust_MarriageDate,Cust_InfoDate=@Cust_InfoDate,Cust_LoyalityEffDate=@Cust_LoyalityEffDate,Cust_Image=@Cust_Image,Cust_Credit=@Cust_Credit,Cust_Like=@Cust_Like,Cust_Dislike=@Cust_Dislike,Vehical_Type=@Vehical_Type,Vehical_No=@Vehical_No,Cust_Company=@Cust_Company,Cust_Designation=@Cust_Designation,Cust_Profession=@Cust_Profession,Cust_Education=@Cust_Education,FamilyMember=@FamilyMember,LifeStyle=@LifeStyle,Personality=@Personality,Cust_PANNo=@Cust_PANNo,Cust_Remark=@Cust_Remark,Cust_Comment=@Cust_Comment,Loyality_Code=@Loyality_Code,Member_Type=@Member_Type,Cust_GRT=@Cust_GRT,Cust_CT=@Cust_CT,Cust_DOBTYPE=@Cust_DOBTYPE,Cust_StateType=@Cust_StateType,Cust_AADHAR=@Cust_AADHAR,Cust_SalePerson=@Cust_SalePerson,DefCust=@DefCust,DueDays=@DueDays,Cust_SMS=@Cust_SMS,Cust_PMBNo=@Cust_PMBNo,CMID=@CMID where Cust_Code=@Cust_Code";
                            cmd = new SqlCommand(sqry, con);
                            cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PinCode", txtPincode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_ShippingAddress", rtbShippingAddress.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Route", txtROUTE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                            // Picker texts are turned back into DateTime with Convert.ToDateTime,
                            // which parses with the current culture. Text it cannot parse throws
                            // FormatException, which is reported under "Error 1086".
                            cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                            cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Gender", check);
                            cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                            cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                            cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text.Trim()));
                            cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));
                            // The credit value is passed as trimmed text with no numeric
                            // conversion on this side.
                            cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                            cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                            cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                            cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                            cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                            cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                            cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SalePerson", cmbSalePerson.Text.Trim());
                            cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                            // DueDays must parse as a whole number: empty text or "7.5" throws
                            // FormatException, which stops the save under "Error 1086". The
                            // default-customer update and card check have already run by then.
                            cmd.Parameters.AddWithValue("@DueDays", Convert.ToInt32(txtDueDays.Text.Trim()));
                            // Checkbox states are sent as booleans, which AddWithValue maps to SQL
                            // bit.
                            cmd.Parameters.AddWithValue("@Cust_SMS",chkSMS.Checked);
                            cmd.Parameters.AddWithValue("@Cust_PMBNo", chkPMNO.Checked);
                            cmd.Parameters.AddWithValue("@CMID", suid);
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());

                            // conv_photo runs after the other parameters are added and before
                            // ExecuteNonQuery. @Cust_Image is the only placeholder in this UPDATE
                            // that is not bound in the lines above.
                            conv_photo();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // This is the same UPDATE as the "N" branch plus Value, Point and
                            // PreviousPoint. The parameters below are added in a different order
                            // from the columns, which has no effect because SqlClient matches
                            // parameters by name.
                            sqry = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Source=@Cust_Source,Cust_Address=@Cust_Address,Cust_Locality=@Cust_Locality,Cust_City=@Cust_City,Cust_State=@Cust_State, Cust_StateCode=@Cust_StateCode ,Cust_Country=@Cust_Country, Cust_PinCode=@Cust_PinCode,Cust_ShippingAddress=@Cust_ShippingAddress,Cust_PhoneNo=@Cust_PhoneNo,Cust_MobileNo=@Cust_MobileNo,Cust_Route=@Cust_Route,Cust_EmailId=@Cust_EmailId,Cust_Identifier=@Cust_Identifier,Cust_DOB=@Cust_DOB,Cust_TINNO=@Cust_TINNO,Cust_Gender=@Cust_Gender,Marital_Status=@Marital_Status,Cust_SpouseName=@Cust_SpouseName,Cust_SpouseDOB=@Cust_SpouseDOB,Cust_MarriageDate=@Cust_MarriageDate,Cust_InfoDate=@Cust_InfoDate,Cust_LoyalityEffDate=@Cust_LoyalityEffDate,Cust_Image=@Cust_Image,Cust_Credit=@Cust_Credit,Cust_Like=@Cust_Like,Cust_Dislike=@Cust_Dislike,Vehical_Type=@Vehical_Type,Vehical_No=@Vehical_No,Cust_Company=@Cust_Company,Cust_Designation=@Cust_Designation,Cust_Profession=@Cust_Profession,Cust_Education=@Cust_Education,FamilyMember=@FamilyMember,LifeStyle=@LifeStyle,Personality=@Personality,Cust_PANNo=@Cust_PANNo,Cust_Remark=@Cust_Remark,Cust_Comment=@Cust_Comment,Loyality_Code=@Loyality_Code,Member_Type=@Member_Type,Cust_GRT=@Cust_GRT,Cust_CT=@Cust_CT,Cust_DOBTYPE=@Cust_DOBTYPE,Cust_StateType=@Cust_StateType,Cust_AADHAR=@Cust_AADHAR,Cust_SalePerson=@Cust_SalePerson,Value=@Value,Point=@Point,PreviousPoint=@PreviousPoint,DefCust=@DefCust,DueDays=@DueDays,Cust_SMS=@Cust_SMS,Cust_PMBNo=@Cust_PMBNo,CMID=@CMID where Cust_Code=@Cust_Code";
                            cmd = new SqlCommand(sqry, con);
                            cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PinCode", txtPincode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_ShippingAddress", rtbShippingAddress.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Route", txtROUTE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                            cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Gender", check);
                            cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                            cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                            cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text.Trim()));
                            cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));
                            cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                            cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                            cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                            cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                            cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                            cmd.Parameters.AddWithValue("@Value", cardvalue);
                            cmd.Parameters.AddWithValue("@Point", cardpoint);
                            cmd.Parameters.AddWithValue("@PreviousPoint", oldpoint);
                            cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                            cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SalePerson", cmbSalePerson.Text.Trim());
                            cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                            cmd.Parameters.AddWithValue("@DueDays", Convert.ToInt32(txtDueDays.Text.Trim()));
                            cmd.Parameters.AddWithValue("@Cust_SMS", chkSMS.Checked);
                            cmd.Parameters.AddWithValue("@Cust_PMBNo", chkPMNO.Checked);
                            cmd.Parameters.AddWithValue("@CMID", suid);
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());

                            // As in the other branch, conv_photo sits between binding the
                            // parameters and executing the statement, which still needs
                            // @Cust_Image.
                            conv_photo();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // SETOPNBAL is called only after the customer row has been written, here
                        // and on the insert path.
                        SETOPNBAL();
                        // Discounts are replaced rather than merged. Every row for this customer
                        // and firm is deleted, then one row per grid row is inserted, so a row
                        // removed from dataGridView2 disappears from the table.
                        sqry = "delete from APOS_Customer_Disc where Customer_Code=@Customer_Code and Firm=@Firm";
                        cmd = new SqlCommand(sqry, con);
                        cmd.Parameters.AddWithValue("Customer_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // One discount row is written per dataGridView2 row. Validity dates, both
                        // active flags and the firm are the same for every row; only the discount,
                        // tax code and group code come from the grid.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            string valid;
                            // An empty picker text falls back to the date field. If both pickers
                            // are empty, every row gets a validity range that starts and ends on
                            // date.
                            if (dateTimePicker6.Text == "")
                                valid = date;
                            else
                                valid = dateTimePicker6.Text;

                            string to;
                            if (dateTimePicker7.Text == "")
                                to = date;
                            else
                                to = dateTimePicker7.Text;

                            // A null or empty discount cell saves "0", and a null or empty
                            // tax-code cell saves "NT".
                            if (dataGridView2[0, i].Value != null && dataGridView2[0, i].Value.ToString() != string.Empty)
                                disc = dataGridView2.Rows[i].Cells[0].Value.ToString();
                            else
                                disc = "0";

                            if (dataGridView2[1, i].Value != null && dataGridView2[1, i].Value.ToString() != string.Empty)
                                gtaxcode = dataGridView2.Rows[i].Cells[1].Value.ToString();
                            else
                                gtaxcode = "NT";

                            sqry = "insert into APOS_Customer_Disc(Customer_Code,Group_Code,Discount,Discount_Valid,Valid_To,Active,TaxActive,TaxCode,Firm)values(@Customer_Code,@Group_Code,@Discount,@Discount_Valid,@Valid_To,@Active,@TaxActive,@TaxCode,@Firm)";
                            cmd = new SqlCommand(sqry, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            // The group code is read from the raw Value of column 2. A null cell
                            // therefore throws NullReferenceException, after this customer's old
                            // discounts have already been deleted. The insert path reads
                            // FormattedValue instead.
                            cmd.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].Value.ToString());
                            cmd.Parameters.AddWithValue("@Discount", disc);
                            cmd.Parameters.AddWithValue("@Discount_Valid", Convert.ToDateTime(valid));
                            cmd.Parameters.AddWithValue("@Valid_To", Convert.ToDateTime(to));
                            cmd.Parameters.AddWithValue("@Active", custactdisc);
                            cmd.Parameters.AddWithValue("@TaxActive", custacttax);
                            cmd.Parameters.AddWithValue("@TaxCode", gtaxcode);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // For each entry in checkedListBox1, every credit row in dataGridView5 is
                        // written for that entry's POS code with the entry's checked state, so each
                        // POS keeps its own row and status.
                        for (int j = 0; j < checkedListBox1.Items.Count; j++)
                        {
                            if (checkedListBox1.GetItemChecked(j))
                            {
                                // List items are cast to string, so a non-string item throws
                                // InvalidCastException. Both branches assign str the same way;
                                // only checkpos differs.
                                checkpos = true;
                                str = (string)checkedListBox1.Items[j];
                            }
                            else
                            {
                                checkpos = false;
                                str = (string)checkedListBox1.Items[j];
                            }
                            // With three entries in checkedListBox1 and two credit rows in
                            // dataGridView5, this inner body runs six times, each with its own
                            // select and then an update or insert.
                            for (int h = 0; h < dataGridView5.Rows.Count; h++)
                            {
                                // A null or empty limit cell saves "0".
                                if (dataGridView5[1, h].Value != null && dataGridView5[1, h].Value.ToString() != string.Empty)
                                    credit = dataGridView5.Rows[h].Cells[1].Value.ToString();
                                else
                                    credit = "0";
                                // type follows the radio buttons. With neither checked, it keeps
                                // whatever value the type field already holds; if both are
                                // checked, rbtnCat's "Category" is set last and wins.
                                if (rbtnGrp.Checked)
                                    type = "Group";
                                if (rbtnCat.Checked)
                                    type = "Category";
                                // Credit rows are upserted: the select decides between UPDATE and
                                // INSERT, matching on Customer_Code, Description, Type, POS_Code
                                // and Firm. Unlike discounts, rows that no longer appear in the
                                // grid are left in the table.
                                con.Open();
                                sqry = "select Customer_Code,Description,Type,POS_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and Description=@Description and Type=@Type and POS_Code=@POS_Code and Firm=@Firm";
                                cmd = new SqlCommand(sqry, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                // Rows are matched on the cell's FormattedValue, the displayed
                                // text, which is also the text written by the update and insert
                                // below.
                                cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[h].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@POS_Code", str);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // As with the card check, existsc is captured before con.Close
                                // ends the reader.
                                SqlDataReader readerc = cmd.ExecuteReader();
                                bool existsc = (readerc != null && readerc.HasRows);
                                con.Close();
                                if (existsc)
                                {
                                    // Only Credit_Limit and Status change. The where clause
                                    // repeats the five columns used by the select, so it hits the
                                    // rows that select found.
                                    sqry = "update APOS_Customer_Credit set Credit_Limit=@Credit_Limit , Status=@Status where Customer_Code=@Customer_Code and Description=@Description and Type=@Type and POS_Code=@POS_Code and Firm=@Firm";
                                    cmd = new SqlCommand(sqry, con);
                                    cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                    // checkpos is the checked state of the current list entry,
                                    // sent as a boolean.
                                    cmd.Parameters.AddWithValue("@Status", checkpos);
                                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[h].Cells[0].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@POS_Code", str);
                                    cmd.Parameters.AddWithValue("@Firm", firm);

                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                else
                                {
                                    sqry = "insert into APOS_Customer_Credit(Customer_Code,Type,Description,POS_Code,Credit_Limit,Status,Firm)values(@Customer_Code,@Type,@Description,@POS_Code,@Credit_Limit,@Status,@Firm)";
                                    cmd = new SqlCommand(sqry, con);
                                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[h].Cells[0].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@POS_Code", str);
                                    cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                    cmd.Parameters.AddWithValue("@Status", checkpos);
                                    cmd.Parameters.AddWithValue("@Firm", firm);

                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                        }
                        // The success message appears only after every write has finished.
                        // GETRESET then resets the form, and the group grid is reloaded below.
                        MessageBox.Show("Customer Record Updated Successfully");
                        GETRESET();
                        // Group codes for the firm are loaded with distinct, so each code appears
                        // once and yields one discount row on the next save.
                        sqry = "select distinct GroupCode from APOS_Group_Master where Firm=@Firm";
                        da = new SqlDataAdapter(sqry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Column 2 is named and bound to the GroupCode field because both discount
                        // loops read the group code from Cells[2].
                        dataGridView2.Columns[2].Name = "GroupCode";
                        dataGridView2.Columns[2].DataPropertyName = "GroupCode";
                        // After this assignment the grid's rows come from the freshly filled
                        // table.
                        dataGridView2.DataSource = dt;
                        // dateTimePicker6 is set back to date, the same value used as the fallback
                        // when its text is empty.
                        dateTimePicker6.Text = date;

                        // GETCUSTSERIES runs after the reset and reload, just before focus returns
                        // to the customer code box.
                        GETCUSTSERIES();
                        cmbCustCode.Focus();
                        // This return keeps the insert block below from running after an update,
                        // even if rbtnCUSTN is also checked.
                        return;
                    }
                }
                // Insert path for a new customer.
                if (rbtnCUSTN.Checked)
                {
                    {
                        con.Open();
                        bool exists = false;
                        if (!(string.IsNullOrEmpty(txtIdentifier.Text.Trim())))
                        {
                            // Unlike the update check, no customer code is excluded, so any
                            // customer not marked "InActive" who holds this card blocks the
                            // insert.
                            sqry = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier and Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sqry, con);
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            reader = cmd.ExecuteReader();
                            exists = (reader != null && reader.HasRows);
                        }
                        else
                            exists = false;
                        con.Close();
                        if (exists)
                        {
                            MessageBox.Show("CARD NO. ALREADY ASSIGNED TO ANOTHER CUSTOMER");
                            txtIdentifier.Focus();
                            return;
                        }
                        {
                            // SP_CHECKDBCONFIG is asked whether another customer may be created,
                            // given tn, session and firm. Its answer comes back in @TEXTRETURN, an
                            // output parameter of up to 45 characters.
                            cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "Customer");
                            cmd.Parameters.AddWithValue("@TN", tn);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                            cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Output parameters are filled once ExecuteNonQuery returns, so reading
                        // cmd after con.Close still works. Only the exact, case-sensitive text
                        // "Allow" proceeds; anything else, including a database NULL (which
                        // ToString turns into an empty string), leads to the limit message.
                        if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                        {

                            // GETCUSTCURRSERIES runs before the INSERT is built, and Cust_Code is
                            // read from cmbCustCode only afterwards when the parameters are added.
                            GETCUSTCURRSERIES();

                            // This INSERT sets columns the update path never writes:
                            // Cust_CreditRating, Cust_RateCard, POS_Code, Previous_Value, AD and
                            // Cust_Status.
                            sqry = "insert into APOS_Customer(Cust_Code,Cust_Source,Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_ShippingAddress,Cust_PhoneNo,Cust_MobileNo,Cust_Route,Cust_EmailId,Cust_Identifier,Cust_DOB,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_SpouseDOB,Cust_MarriageDate,Cust_Image,Cust_CreditRating,Cust_InfoDate,Cust_LoyalityEffDate,Cust_Credit,Cust_RateCard,Cust_Like,Cust_Dislike,Vehical_Type,Vehical_No,Cust_Company,Cust_Designation,Cust_Profession,Cust_Education,FamilyMember,LifeStyle,Personality,Cust_PANNo,Cust_Remark,Cust_Comment,Loyality_Code,POS_Code,Value,Point,Previous_Value,Member_Type,AD,Cust_TINNO,Cust_GRT,Cust_CT,Cust_DOBTYPE,Cust_StateType,Cust_AADHAR,Cust_SalePerson,Cust_Status,DefCust,DueDays,Cust_SMS,Cust_PMBNo,CMID)values(@Cust_Code,@Cust_Source,@Title,@Cust_Name,@Cust_Address,@Cust_Locality,@Cust_City,@Cust_State,@Cust_StateCode,@Cust_Country,@Cust_PinCode,@Cust_ShippingAddress,@Cust_PhoneNo,@Cust_MobileNo,@Cust_Route,@Cust_EmailId,@Cust_Identifier,@Cust_DOB,@Cust_Gender,@Marital_Status,@Cust_SpouseName,@Cust_SpouseDOB,@Cust_MarriageDate,@Cust_Image,@Cust_CreditRating,@Cust_InfoDate,@Cust_LoyalityEffDate,@Cust_Credit,@Cust_RateCard,@Cust_Like,@Cust_Dislike,@Vehical_Type,@Vehical_No,@Cust_Company,@Cust_Designation,@Cust_Profession,@Cust_Education,@FamilyMember,@LifeStyle,@Personality,@Cust_PANNo,@Cust_Remark,@Cust_Comment,@Loyality_Code,@POS_Code,@Value,@Point,@Previous_Value,@Member_Type,@AD,@Cust_TINNO,@Cust_GRT,@Cust_CT,@Cust_DOBTYPE,@Cust_StateType,@Cust_AADHAR,@Cust_SalePerson,@Cust_Status,@DefCust,@DueDays,@Cust_SMS,@Cust_PMBNo,@CMID)";
                            cmd = new SqlCommand(sqry, con);
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                            cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PinCode", txtPincode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_ShippingAddress", rtbShippingAddress.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Route", txtROUTE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                            cmd.Parameters.AddWithValue("@Cust_Gender", check);
                            cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                            cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                            cmd.Parameters.AddWithValue("@Cust_CreditRating", cmbCCRating.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text.Trim()));
                            cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));
                            cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_RateCard", cmbRCard.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                            cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                            cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                            cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                            cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                            // POS_Code on the customer row is the single cmbPOS value; the credit
                            // rows below use the checkedListBox1 entries instead.
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Value", cardvalue);
                            cmd.Parameters.AddWithValue("@Point", cardpoint);
                            // New customers start with Previous_Value "0.00", AD "1" and status
                            // "Active". Because "Active" is not "InActive", this card now blocks
                            // the same number on later saves of other customers.
                            cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                            cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                            cmd.Parameters.AddWithValue("@AD", "1");
                            cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                            cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_SalePerson", cmbSalePerson.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                            cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                            cmd.Parameters.AddWithValue("@DueDays", Convert.ToInt32(txtDueDays.Text.Trim()));
                            cmd.Parameters.AddWithValue("@Cust_SMS", chkSMS.Checked);
                            cmd.Parameters.AddWithValue("@Cust_PMBNo", chkPMNO.Checked);
                            cmd.Parameters.AddWithValue("@CMID", suid);

                            // As on the update path, conv_photo runs between binding the
                            // parameters and executing, and the INSERT still needs @Cust_Image.
                            conv_photo();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // SETOPNBAL runs only after the new customer row exists.
                            SETOPNBAL();

                            // A message is offered only when smscp is exactly "Y", a mobile number
                            // was entered, and the user presses OK. Cancel skips it without
                            // affecting the rest of the save.
                            if (smscp == "Y" && !(string.IsNullOrEmpty(txtMobileNo.Text.Trim())))
                            {
                                if (MessageBox.Show("Do you want to send message ?", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                                {
                                    // defmsgtype must equal "Whats App Automation" exactly for
                                    // WHATSAPPAUTOMATION.SendCPSms to be used; any other value
                                    // goes through SMSCP.SendSms. Both calls receive the name and
                                    // mobile controls themselves, not their text.
                                    if (defmsgtype.Equals("Whats App Automation"))
                                    {
                                        WHATSAPPAUTOMATION.SendCPSms(txtCName, txtMobileNo, defmsgtype, firm, session);
                                    }
                                    else
                                    {
                                        SMSCP.SendSms(txtCName, txtMobileNo, defmsgtype, firm, session);
                                    }
                                }
                            }

                            // No delete runs before these inserts. One discount row is inserted
                            // per grid row, using the same dates, flags and defaults as the update
                            // path.
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                if (dataGridView2[0, i].Value != null && dataGridView2[0, i].Value.ToString() != string.Empty)
                                    disc = dataGridView2.Rows[i].Cells[0].Value.ToString();
                                else
                                    disc = "0";

                                string valid;
                                if (dateTimePicker6.Text == "")
                                    valid = date;
                                else
                                    valid = dateTimePicker6.Text;

                                string to;
                                if (dateTimePicker7.Text == "")
                                    to = date;
                                else
                                    to = dateTimePicker7.Text;

                                if (dataGridView2[1, i].Value != null && dataGridView2[1, i].Value.ToString() != string.Empty)
                                    gtaxcode = dataGridView2.Rows[i].Cells[1].Value.ToString();
                                else
                                    gtaxcode = "NT";

                                sqry = "insert into APOS_Customer_Disc(Customer_Code,Group_Code,Discount,Discount_Valid,Valid_To,Active,TaxActive,TaxCode,Firm)values(@Customer_Code,@Group_Code,@Discount,@Discount_Valid,@Valid_To,@Active,@TaxActive,@TaxCode,@Firm)";
                                cmd = new SqlCommand(sqry, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                // Here the group code comes from the cell's FormattedValue, the
                                // displayed text.
                                cmd.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Discount", disc);
                                cmd.Parameters.AddWithValue("@Discount_Valid", Convert.ToDateTime(valid));
                                cmd.Parameters.AddWithValue("@Valid_To", Convert.ToDateTime(to));
                                cmd.Parameters.AddWithValue("@Active", custactdisc);
                                cmd.Parameters.AddWithValue("@TaxActive", custacttax);
                                cmd.Parameters.AddWithValue("@TaxCode", gtaxcode);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // The same checked-entry × grid-row nesting as in the update path, but
                            // every pass inserts. Each credit row is inserted once per entry, under
                            // that entry's POS code and with its checked state.
                            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                            {
                                if (checkedListBox1.GetItemChecked(i))
                                {
                                    checkpos = true;
                                    str = (string)checkedListBox1.Items[i];
                                }
                                else
                                {
                                    checkpos = false;
                                    str = (string)checkedListBox1.Items[i];
                                }
                                // The insert path writes credit rows directly, without the
                                // existence check the update path does before each write.
                                for (int j = 0; j < dataGridView5.Rows.Count; j++)
                                {
                                    if (dataGridView5[1, j].Value != null && dataGridView5[1, j].Value.ToString() != string.Empty)
                                        credit = dataGridView5.Rows[j].Cells[1].Value.ToString();
                                    else
                                        credit = "0";
                                    if (rbtnGrp.Checked)
                                        type = "Group";
                                    if (rbtnCat.Checked)
                                        type = "Category";
                                    // Each insert carries the list entry's POS code and checked
                                    // state, so one grid row yields as many credit rows as there
                                    // are list entries.
                                    sqry = "insert into APOS_Customer_Credit(Customer_Code,Type,Description,POS_Code,Credit_Limit,Status,Firm)values(@Customer_Code,@Type,@Description,@POS_Code,@Credit_Limit,@Status,@Firm)";
                                    cmd = new SqlCommand(sqry, con);
                                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@POS_Code", str);
                                    cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                    cmd.Parameters.AddWithValue("@Status", checkpos);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            // The same reset, group-grid reload and series refresh as at the end
                            // of the update path follow the success message.
                            MessageBox.Show("Customer Record Saved Successfully");
                            GETRESET();
                            sqry = "select distinct GroupCode from APOS_Group_Master where Firm=@Firm";
                            da = new SqlDataAdapter(sqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            dataGridView2.Columns[2].Name = "GroupCode";
                            dataGridView2.Columns[2].DataPropertyName = "GroupCode";
                            dataGridView2.DataSource = dt;
                            dateTimePicker6.Text = date;

                            GETCUSTSERIES();
                            cmbCustCode.Focus();
                        }
                        else
                        {
                            // This message is shown when the procedure's reply is not "Allow",
                            // with tn as the count in the text. No customer row, discounts or
                            // credits are written in this case, though the default-customer update
                            // has already run.
                            MessageBox.Show("You can't create more than " + tn + " Customer...For further please contact to administrator...https://vendor.example...");
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught first and labelled "Error 1082". Every other exception
                // from the try, such as FormatException from date or due-days parsing, is reported
                // as "Error 1086".
                MessageBox.Show(ex.Message.ToString(), "Error 1082", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 1086", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit from the try, including the returns after a duplicate card or
                // a finished update. Closing a SqlConnection that is already closed raises no
                // error, so this follows the inner Close calls without trouble.
                con.Close();
            }
        }
    }
}
