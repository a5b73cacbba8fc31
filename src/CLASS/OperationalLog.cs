/*
 * Writes one audit row for a form action by calling the SP_OPERATIONAL_LOG stored procedure with
 * the caller's values. The class keeps one command, one connection and one data-access object in
 * static fields. Every call replaces the command and connection left by the previous call.
 * SaveOperationalLog reports its outcome only as the string "SUCCESS" or "FAILED".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.CLASS
{
    class OperationalLog
    {
        #region SAVE OPERATIONAL LOG
        static SqlCommand cmd;
        static SqlConnection con = new SqlConnection();
        /// <summary>
        /// Supplies the connection string, and its CreateConnection has to run before its SqlCon is
        /// read.
        /// </summary>
        static DataLAccess dlac = new DataLAccess();


        /// <summary>
        /// Every value, including the tax and amount figures, is passed to the procedure as a
        /// string exactly as given. No conversion or validation happens here.
        /// </summary>
        public static string SaveOperationalLog(string formname,
                                                string formoperation,
                                                string formtransactiono,
                                                string formreferenceno,
                                                string operationalid,
                                                string formmachinename,
                                                string formsgst,
                                                string formcgst,
                                                string formigst,
                                                string formgst,
                                                string formcess,
                                                string formtaxableamt,
                                                string formnontaxableamt,
                                                string formquantity,
                                                string formamount,
                                                string formpos,
                                                string formlocation,
                                                string firm,
                                                string session)
        {
            try
            {
                // This must run before the next line, which copies dlac.SqlCon's connection string
                // into a fresh connection.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("SP_OPERATIONAL_LOG", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // The action code is fixed at "1" for every call of this method and is sent as a
                // string like the other values.
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@FormName", formname);
                cmd.Parameters.AddWithValue("@FormOperation", formoperation);
                cmd.Parameters.AddWithValue("@FormTransactionNo", formtransactiono);
                cmd.Parameters.AddWithValue("@FormReferenceNo", formreferenceno);
                cmd.Parameters.AddWithValue("@OperationalId", operationalid);
                cmd.Parameters.AddWithValue("@FormMachineName", formmachinename);
                cmd.Parameters.AddWithValue("@FormSGST", formsgst);
                cmd.Parameters.AddWithValue("@FormCGST", formcgst);
                cmd.Parameters.AddWithValue("@FormIGST", formigst);
                cmd.Parameters.AddWithValue("@FormGST", formgst);
                cmd.Parameters.AddWithValue("@FormCESS", formcess);
                cmd.Parameters.AddWithValue("@FormTaxableAmt", formtaxableamt);
                cmd.Parameters.AddWithValue("@FormNonTaxableAmt", formnontaxableamt);
                cmd.Parameters.AddWithValue("@FormQuantity", formquantity);
                cmd.Parameters.AddWithValue("@FormAmount", formamount);
                cmd.Parameters.AddWithValue("@FormPOS", formpos);
                cmd.Parameters.AddWithValue("@FormLocation", formlocation);
                // In the signature firm comes before session, but here the session is bound first.
                // Stored procedure parameters are matched by name, so this order does not change
                // which value reaches which parameter.
                cmd.Parameters.AddWithValue("@FormSession", session);
                cmd.Parameters.AddWithValue("@FormFirm", firm);
                // The output parameter is declared with a 50-character size. Its value is never
                // read, so the returned string depends only on whether the call threw.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // "SUCCESS" means only that ExecuteNonQuery returned without an exception.
                return "SUCCESS";
            }
            catch (SqlException)
            {
                // Any failure, from opening the connection to running the procedure, gives
                // "FAILED", and no detail is passed back to the caller.
                return "FAILED";
            }
            catch (Exception)
            {
                return "FAILED";
            }
        }
        #endregion
    }
}
