// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.SqlManagementObjects): the
// package's own SqlClient (Microsoft.Data.SqlClient) does not run under Mono. It holds only what
// the program calls, a full backup of a database to a file: SqlBackup sends
// BACKUP DATABASE [db] TO DISK = @path to the named server over System.Data.SqlClient, and a
// refusal (no server, bad login, bad folder, unknown database) comes back as its SqlException.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Common
{
    /// <summary>A SQL Server login: the server ("host", or "host,port") with user and password.</summary>
    public class ServerConnection
    {
        internal readonly string ConnectionString;

        public ServerConnection(string serverInstance, string userName, string password)
        {
            ConnectionString = new SqlConnectionStringBuilder { DataSource = serverInstance, UserID = userName, Password = password }.ConnectionString;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    public enum BackupActionType { Database }

    public enum DeviceType { File }

    /// <summary>The server a backup runs on, reached through its connection.</summary>
    public class Server
    {
        internal readonly ServerConnection Connection;

        public Server(ServerConnection serverConnection) { Connection = serverConnection; }
    }

    /// <summary>The files a backup is written to, as paths on the server's machine.</summary>
    public class BackupDeviceList
    {
        internal readonly List<string> Files = new List<string>();

        public void AddDevice(string name, DeviceType deviceType) { Files.Add(name); }
    }

    /// <summary>A full backup of Database to the files in Devices.</summary>
    public class Backup
    {
        public BackupActionType Action { get; set; }
        public string Database { get; set; }
        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        public void SqlBackup(Server srv)
        {
            using (var con = new SqlConnection(srv.Connection.ConnectionString))
            {
                var cmd = new SqlCommand("BACKUP DATABASE [" + Database.Replace("]", "]]") + "] TO " +
                    string.Join(", ", Devices.Files.Select((f, i) => "DISK = @p" + i)), con);
                for (int i = 0; i < Devices.Files.Count; i++)
                    cmd.Parameters.AddWithValue("@p" + i, Devices.Files[i]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
