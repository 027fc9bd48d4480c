// Stand-in for SMO's Microsoft.SqlServer.Management.Common.ServerConnection: only the connection
// settings that 005_GisFileInstaller/src/DbManager.cs sets before running a command. A server name
// with a TCP/IP client alias (HKLM\SOFTWARE\Microsoft\MSSQLServer\Client\ConnectTo, value
// "DBMSSOCN,<host>,<port>", as Windows' client network utility writes it) is reached through it,
// as Windows' SQL client does; Mono's SqlClient reads no aliases.
using System.Data.SqlClient;
using Microsoft.Win32;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public bool LoginSecure { get; set; } = true;
        public string Login { get; set; }
        public string Password { get; set; }
        public string ServerInstance { get; set; }

        internal string ConnectionString(string database)
        {
            string alias = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\MSSQLServer\Client\ConnectTo", ServerInstance ?? "", null) as string;
            string server = alias != null && alias.StartsWith("DBMSSOCN,") ? "tcp:" + alias.Substring(9) : ServerInstance;
            var csb = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = database };
            if (LoginSecure)
                csb.IntegratedSecurity = true;
            else
            {
                csb.UserID = Login;
                csb.Password = Password;
            }
            return csb.ConnectionString;
        }
    }
}
