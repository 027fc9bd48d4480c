/*
 * Runs SQL against a SQL Server instance for the installer, reading server, instance, credentials,
 * authentication mode and database names from Kostants.Instance at construction. Two names are
 * kept: _dbName is the working database and _newDbName is the target. executeCommand and
 * retrieveSingleVal connect to _newDbName while _dbName is exactly "master", and to _dbName
 * otherwise. creaNuovoDB relies on that routing to create the target database and then make it the
 * working one. executeRSCommand always uses _dbName, while executeSpecialCommand and
 * executeSqlFile go through SMO to the _newDbName database. Failures are shown in message boxes
 * and reported through return values rather than exceptions.
 */
using System;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.IO;
using System.Windows.Forms;

namespace GisFileInstaller
{
    class DbManager
    {
        private readonly string _dbServer;
        private readonly string _dbIstance;
        private readonly string _dbAdmin;
        private readonly string _dbPassword;
        private readonly string _authType;

        /// <summary>
        /// Placeholders: {0} is the server as host\instance, {1} the database, {2} the user and {3}
        /// the password. Pooling=false makes each SqlConnection open its own physical connection
        /// instead of reusing a pooled one.
        /// </summary>
        private readonly string CONNSTRING_SQLAUTH = "server={0};Database={1};user id={2};password={3};Pooling=false;";
        private readonly string CONNSTRING_WINAUTH = "server={0};Database={1};Integrated Security=SSPI;";

        private string _dbName;
        private string _newDbName;                                      //sigla == gf__dbSigla

        private string _connectionString=null;

        /// <summary>
        /// Starts with _dbName set to gf__dbMaster and _newDbName set to gf__dbSigla.
        /// </summary>
        public DbManager(string dbname)
        {
            _dbServer = Kostants.Instance.gf__serverhost;
            _dbIstance = Kostants.Instance.gf__dbistance;
            _dbAdmin = Kostants.Instance.gf__dbadmin;
            _dbPassword = Kostants.Instance.gf__dbpassword;
            _authType = Kostants.Instance.gf__dbAuthType;
            _dbName = Kostants.Instance.gf__dbMaster;
            _newDbName = Kostants.Instance.gf__dbSigla;
        }

        /// <summary>
        /// CREATE DATABASE runs through executeCommand against the working database (_dbName), so
        /// the database named by gf__dbSigla need not exist yet for this call to succeed.
        /// </summary>
        public Boolean creaNuovoDB(string name)
        {
            string cmd;

            Logging.Instance.PushLog();
            try
            {
                cmd = "CREATE DATABASE " + name;

                // executeCommand shows its own error box and returns false instead of throwing, so
                // its result is checked here and this method returns false on failure.
                string target = _newDbName;
                // executeCommand would otherwise connect to _newDbName when _dbName is "master".
                // Swapping it to _dbName makes both branches resolve to the working database, and
                // the value is restored right after, whether the command succeeded or not.
                _newDbName = _dbName;
                bool creato = executeCommand(cmd);    // Crea il nuovo db
                _newDbName = target;
                if (!creato)
                {
                    Logging.Instance.PopLog();
                    return (false);
                }

                // Example: with _dbName "master" and target "ABC", _dbName becomes "ABC" after
                // success. Later executeCommand and retrieveSingleVal calls then take the
                // non-master branch and connect to ABC directly.
                _dbName = _newDbName; // Rendo il db master il nuovo database

                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                // Reached only by exceptions that escape executeCommand, such as one raised while
                // building its connection, since executeCommand catches failures of opening and
                // running the command itself.
                MessageBox.Show("Impossibile creare db: " + ex.Message, "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Logging.Instance.PopLog();
            return (false);

        }

        /// <summary>
        /// Changing DBname to or from "master" switches which database executeCommand and
        /// retrieveSingleVal connect to.
        /// </summary>
        public String DBname
        {
            set { _dbName = value; }
            get { return _dbName; }
        }

        public String NewDBname
        {
            set { _newDbName = value; }
            get { return _newDbName; }
        }

        private string GetConnectionString(string databaseName)
        {
            return GetConnectionString(databaseName, _dbAdmin, _dbPassword);
        }

        private string GetConnectionString(string databaseName, string username, string password)
        {
            string connectionString;

            // The comparison ignores case, so "integrated" also selects Windows authentication,
            // and the username and password are left out. Any other value, including null, uses
            // SQL authentication. Example: host "srv" with instance "SQLEXPRESS" gives
            // server=srv\SQLEXPRESS.
            if (_authType != null && _authType.Equals("Integrated", StringComparison.InvariantCultureIgnoreCase))
                connectionString = string.Format(CONNSTRING_WINAUTH, _dbServer + "\\" + _dbIstance, databaseName);
            else
                connectionString = string.Format(CONNSTRING_SQLAUTH, _dbServer + "\\" + _dbIstance, databaseName, username, password);

            return (connectionString);
        }

        /// <summary>
        /// Returns the first column of the first row as an int. A query with no rows gives 0,
        /// because ExecuteScalar returns null and Convert.ToInt32 maps that to 0. Any error gives
        /// -1, including a DBNull value that cannot be converted. It ignores the "master" routing
        /// and always uses _dbName.
        /// </summary>
        public int executeRSCommand(String sql)
        {
            Logging.Instance.PushLog();
            _connectionString = GetConnectionString(_dbName);
            SqlConnection con = new SqlConnection(_connectionString);
            try
            {
                con.Open();
                SqlCommand command = new SqlCommand(sql, con);
                int result = Convert.ToInt32(command.ExecuteScalar());
                if (con.State == System.Data.ConnectionState.Open) con.Close();
                con.Dispose();
                Logging.Instance.PopLog();
                return result;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore: " + ex.Message);
                Logging.Instance.PopLog();
                return (-1);
            }
        }

        public bool executeCommand(String sql)
        {

            Logging.Instance.PushLog();

            // The comparison is case-sensitive: only the exact string "master" redirects the
            // connection to _newDbName.
            if (_dbName.Equals("master"))
            {
                _connectionString=GetConnectionString(_newDbName);
            }
            else
            {
                _connectionString = GetConnectionString(_dbName);
            }

            SqlConnection con = new SqlConnection(_connectionString);
            try
            {
                con.Open();

                SqlCommand command = new SqlCommand(sql, con);
                command.ExecuteNonQuery();


                if (con.State == System.Data.ConnectionState.Open)
                    con.Close();
                con.Dispose();

                Logging.Instance.PopLog();
                return (true);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore: " + ex.Message);
                Logging.Instance.PopLog();
                return (false);

            }

        }

        public string retrieveSingleVal(String sql)
        {
            Logging.Instance.PushLog();

            if (_dbName.Equals("master"))
            {
                _connectionString = GetConnectionString(_newDbName);
            }
            else
            {
                _connectionString = GetConnectionString(_dbName);
            }

            SqlConnection con = new SqlConnection(_connectionString);
            try
            {
                con.Open();

                SqlCommand command = new SqlCommand(sql, con);
                SqlDataReader reader = command.ExecuteReader();
                String val = "";

                // Every row is read and each one overwrites val, so the result is the first column
                // of the last row. No rows and a failure both give an empty string, and a NULL
                // value also becomes empty through ToString.
                while (reader.Read())
                {

                    val=reader[0].ToString();
                }
                Logging.Instance.Writelog("Valore recuperato " + val);

                if (con.State == System.Data.ConnectionState.Open)
                    con.Close();
                con.Dispose();

                Logging.Instance.PopLog();

                return val;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore: " + ex.Message);
                Logging.Instance.PopLog();
                return "";
            }
        }

        /// <summary>
        /// Connects through SMO with SQL login (LoginSecure false), using _dbAdmin and _dbPassword
        /// whatever _authType says. It targets the named instance on the local machine
        /// (".\instance") rather than _dbServer, and runs the SQL in the _newDbName database.
        /// </summary>
        public bool executeSpecialCommand(String sql)
        {
            Logging.Instance.PushLog();

            try
            {
                Server server = new Server();
                server.ConnectionContext.LoginSecure = false;
                server.ConnectionContext.Login = _dbAdmin;
                server.ConnectionContext.Password = _dbPassword;
                server.ConnectionContext.ServerInstance = ".\\" + _dbIstance;


                server.Databases[_newDbName].ExecuteNonQuery(sql);

                Logging.Instance.PopLog();

                return(true);

            }//try

            catch (Exception e)
            {
                Logging.Instance.PopLog();
                // Failures go to Terminate.Instance.AbEnd with the generic-error code, stack trace
                // and message, instead of a message box as in the other methods.
                Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null);
                return (false);
            }

        }

        /// <summary>
        /// Reads the whole file and runs it through SMO's Database.ExecuteNonQuery, which, unlike
        /// SqlCommand, accepts scripts split into batches by GO lines. It connects to
        /// _dbServer\instance with SQL login whatever _authType says, and returns false after
        /// showing the file path and the error.
        /// </summary>
        public bool executeSqlFile(String filepath)
        {
            Logging.Instance.PushLog();

            try
            {
                String query = File.ReadAllText(filepath);

                Server server = new Server();
                server.ConnectionContext.LoginSecure = false;
                server.ConnectionContext.Login = _dbAdmin;
                server.ConnectionContext.Password = _dbPassword;
                server.ConnectionContext.ServerInstance = _dbServer + "\\" + _dbIstance;

                server.Databases[_newDbName].ExecuteNonQuery(query);

                Logging.Instance.PopLog();
                return (true);

            }//try
            catch (Exception e)
            {
                MessageBox.Show("Errore: " + filepath + " " + e.Message);
                Logging.Instance.PopLog();
                return (false);

            }

        }

        /// <summary>
        /// Each line must be "code;description"; a blank line or a line with no ';' is skipped, and
        /// fields after the second are ignored.
        /// </summary>
        private void avviaImportazioneDocumenti(String oggetto, StreamReader sr)
        {

            Logging.Instance.PushLog();
            // One batch collects every usable line, so the whole stream is sent in a single
            // executeCommand call. When no line is usable, only this DECLARE is sent.
            String cmd = "DECLARE @rc INT ";
            String codice = "";
            String descrizione = "";
            String oggettoDoc = "S"; ;

            String s = "";

            // Leggiamo la riga e creiamo un comando insert che verrà eseguito contro il db.
            while (!sr.EndOfStream)
            {
                s = sr.ReadLine(); // codice riga

                String[] codici = s.Split(';');
                if (codici.Length < 2) continue;
                oggettoDoc = oggetto;
                // Single quotes are doubled so each value stays inside its T-SQL string literal.
                codice = codici[0].Replace("'", "''");
                descrizione = codici[1].Replace("'", "''");

                cmd = cmd + " ";
                // Table names are qualified with _dbName, so rows go to the working database
                // whichever database executeCommand connects to.
                cmd = cmd + "UPDATE [" + _dbName + "].[dbo].[XMLGest_TipiDocumento] ";
                cmd = cmd + "SET DescrizioneTipoDocumento = '" + descrizione + "' ";
                cmd = cmd + "WHERE CodTipoDocumento = '" + codice + "' AND CodiceOggetto = '" + oggettoDoc + "' ";
                // @@ROWCOUNT must be captured right after the UPDATE, because the following SELECT
                // resets it. @rc = 0 means no row matched, and the INSERT below then adds the
                // code; an existing code is only updated.
                cmd = cmd + "SELECT @rc = @@ROWCOUNT ";
                cmd = cmd + "SELECT resource_type, request_mode, resource_description ";
                cmd = cmd + "FROM sys.dm_tran_locks ";
                cmd = cmd + "IF @rc = 0 ";
                cmd = cmd + "BEGIN ";
                // With no column list, the three values fill the table's columns by position as
                // object, code, description.
                cmd = cmd + "INSERT INTO [" + _dbName + "].[dbo].[XMLGest_TipiDocumento] ";
                cmd = cmd + "SELECT '" + oggettoDoc + "','" + codice + "', '" + descrizione + "' ";
                cmd = cmd + "SELECT resource_type, request_mode, resource_description ";
                cmd = cmd + "FROM sys.dm_tran_locks ";
                cmd = cmd + "END ";
                cmd = cmd + " ";

            }//while

            executeCommand(cmd);
            Logging.Instance.PopLog();
        }
    }
}
