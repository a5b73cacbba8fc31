using System;
using System.Data.SqlClient;
using POS.CLASS;

namespace POS
{
    /// <summary>
    /// Connection to the online update server that licensed settings are pulled from. The code
    /// holds no address: the whole connection string is the MYSCONN key of section SP in
    /// SETTING.ini. CreateConnection only builds the connection; it is opened where it is used.
    /// </summary>
    public class DataMYSAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            IniFile ini = new IniFile(@"C:\ZENTETRA\SETTING.ini");
            SqlCon = new SqlConnection(ini.IniReadValue("SP", "MYSCONN"));
        }
    }
}
