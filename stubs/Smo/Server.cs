// Stand-in for SMO's Microsoft.SqlServer.Management.Smo.Server, DatabaseCollection and Database:
// only the members 005_GisFileInstaller/src/DbManager.cs calls. The work is done through
// System.Data.SqlClient against the configured server; RESTORE and other commands are sent as
// they are, for the server to run.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public Server()
        {
            ConnectionContext = new ServerConnection();
            Databases = new DatabaseCollection(this);
        }

        public ServerConnection ConnectionContext { get; }
        public DatabaseCollection Databases { get; }
    }

    public class DatabaseCollection
    {
        private readonly Server server;

        internal DatabaseCollection(Server server)
        {
            this.server = server;
        }

        public Database this[string name]
        {
            get { return new Database(server, name); }
        }
    }

    public class Database
    {
        private readonly Server server;

        internal Database(Server server, string name)
        {
            this.server = server;
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Runs the script in this database, one batch per part between lines holding only GO;
        /// a SQL error is thrown as SqlException.
        /// </summary>
        public void ExecuteNonQuery(string sqlCommand)
        {
            using (var con = new SqlConnection(server.ConnectionContext.ConnectionString(Name)))
            {
                con.Open();
                foreach (string batch in Batches(sqlCommand))
                {
                    using (var cmd = new SqlCommand(batch, con))
                    {
                        cmd.CommandTimeout = 0; // a RESTORE can take longer than the usual 30 s
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        internal static List<string> Batches(string script)
        {
            var batches = new List<string>();
            var current = new StringWriter();
            using (var reader = new StringReader(script ?? ""))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                    {
                        Add(batches, current.ToString());
                        current = new StringWriter();
                    }
                    else
                        current.WriteLine(line);
                }
            }
            Add(batches, current.ToString());
            return batches;
        }

        private static void Add(List<string> batches, string batch)
        {
            if (batch.Trim().Length > 0) batches.Add(batch);
        }
    }
}
