// Stand-in for SMO's Microsoft.SqlServer.Management.Common.ServerConnection: only the connection
// settings that 005_GisFileInstaller/src/DbManager.cs sets before running a command.
using System.Data.SqlClient;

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
            var csb = new SqlConnectionStringBuilder { DataSource = ServerInstance, InitialCatalog = database };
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
