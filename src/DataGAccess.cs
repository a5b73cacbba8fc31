using System;
using System.Data.SqlClient;
using POS.CLASS;

namespace POS
{
    /// <summary>
    /// Connection to the central licence server. The code holds no address: the whole connection
    /// string is the GCONN key of section SP in SETTING.ini. CreateConnection only builds the
    /// connection; it is opened, and fails when the server cannot be reached, where it is used.
    /// </summary>
    public class DataGAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
            SqlCon = new SqlConnection(ini.IniReadValue("SP", "GCONN"));
        }
    }
}
