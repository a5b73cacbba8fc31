/*
 * Works out which printer to use for bills and for coupons. Each method passes a type to the
 * SP_BILLPAPERTYPE_MASTER stored procedure and reads back a paper type and a print type as output
 * parameters. If the procedure's TEXTRETURN output is empty, the method looks up the default
 * printer for that pair, this machine and this firm in AUTO_PrinterSetup. The methods share the
 * form's con and da fields and open and close con themselves. The result goes into printernm or
 * couponprinternm, and errors are shown in a message box instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Newtonsoft.Json;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;
using Microsoft.SqlServer.Management.Smo;
using Newtonsoft.Json.Linq;
using ZXing;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Net.Http;
using ZXing.Common;
using System.Security.Policy;
using System.Diagnostics.Eventing.Reader;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Sets printernm from the bill type held in btype.
        /// </summary>
        private void BillTypeConfigure()
        {
            try
            {
                cmdBILLPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdBILLPAPER.CommandType = CommandType.StoredProcedure;
                cmdBILLPAPER.Parameters.AddWithValue("@BillType", btype);
                // Each output parameter has a fixed size (13, 15 and 35), and longer values
                // returned by the procedure are cut to that length.
                cmdBILLPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdBILLPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);

                cmdBILLPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdBILLPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdBILLPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;

                cmdBILLPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                // If con is already open, Open throws, and the error ends up in the message box
                // below.
                con.Open();
                cmdBILLPAPER.ExecuteNonQuery();
                // Closing here is enough because Fill opens a closed connection itself and closes
                // it again afterwards.
                con.Close();
                // A DBNull output gives an empty string here, so a NULL TEXTRETURN still leads to
                // the lookup. Any text in it skips the lookup, and printernm keeps whatever value
                // it had before.
                if (string.IsNullOrEmpty(cmdBILLPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string str = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdBILLPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdBILLPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    // Only the row flagged as the default for this machine and firm can match.
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsBILLPAPER = new DataSet();
                    da.Fill(dsBILLPAPER, "AUTO_PrinterSetup");
                    // If several rows match, only the first is used. With no rows, printernm is
                    // left unchanged.
                    if (dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                       
                        printernm = dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                       
                    }
                }
            }
            catch (SqlException ex)
            {
                // Both handlers only show the message, so the caller carries on with the current
                // printernm.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing a connection that is already closed does nothing, so this is harmless
                // after the earlier Close.
                con.Close();
            }
        }
        /// <summary>
        /// Does the same as BillTypeConfigure, but starts from coupontype and fills couponprinternm
        /// and dsCOUPONPAPER.
        /// </summary>
        private void CouponTypeConfigure()
        {
            try
            {
                cmdCOUPONPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdCOUPONPAPER.CommandType = CommandType.StoredProcedure;
                cmdCOUPONPAPER.Parameters.AddWithValue("@BillType", coupontype);
                cmdCOUPONPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdCOUPONPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);

                cmdCOUPONPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdCOUPONPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdCOUPONPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;

                cmdCOUPONPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdCOUPONPAPER.ExecuteNonQuery();
                con.Close();
                // As with bills, a non-empty TEXTRETURN leaves couponprinternm as it was.
                if (string.IsNullOrEmpty(cmdCOUPONPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string str = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdCOUPONPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdCOUPONPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCOUPONPAPER = new DataSet();
                    da.Fill(dsCOUPONPAPER, "AUTO_PrinterSetup");
                    if (dsCOUPONPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        
                        // Takes the first matching default printer. If no row matches,
                        // couponprinternm is not changed.
                        couponprinternm = dsCOUPONPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                        
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
