using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer, already built) on a free port with an empty
    /// data folder of its own, and stops that process at the end. The connection settings file the
    /// code writes beside the program is removed with it.
    /// </summary>
    [Xunit.CollectionDefinition("Messaggi")]
    public class CollezioneMessaggi : Xunit.ICollectionFixture<SqlServerStandIn> { }

    public sealed class SqlServerStandIn : IDisposable
    {
        private readonly Process _processo;
        private readonly string _cartellaDati;
        private readonly string _fileConnessione;
        public string Server { get; }

        public SqlServerStandIn()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "stubs", "SqlServer", "SqlServer.csproj")))
                dir = dir.Parent;
            if (dir == null) throw new InvalidOperationException("stubs/SqlServer non trovato.");
            string dll = Path.Combine(dir.FullName, "stubs", "SqlServer", "bin", "Debug", "SqlServer.dll");

            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();

            _cartellaDati = Path.Combine(Path.GetTempPath(), "sqlstandin-sec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_cartellaDati);
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + porta + " --data \"" + _cartellaDati + "\" --browser-port 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            _processo = Process.Start(psi);
            _processo.ErrorDataReceived += (s, e) => { };
            _processo.BeginErrorReadLine();
            var riga = Task.Run(() => _processo.StandardOutput.ReadLine());
            if (!riga.Wait(TimeSpan.FromSeconds(60)) || riga.Result == null || !riga.Result.Contains("listening"))
                throw new InvalidOperationException("Il sostituto di SQL Server non si è avviato.");
            // Mono does not allow BeginOutputReadLine after a synchronous read: drain the rest on a task.
            Task.Run(() => { while (_processo.StandardOutput.ReadLine() != null) { } });
            Server = "127.0.0.1," + porta;
            _fileConnessione = DB.ClsSecurityDB.PATH_APPLICAZIONE + DB.ClsSecurityDB.NOME_FILE_CONN;
        }

        private readonly Dictionary<string, string> _archivi = new Dictionary<string, string>();

        /// <summary>
        /// Makes the database once with the code's own ClsGestioneDB.CreaNuovoDatabase and logs Admin in;
        /// the classes of the collection run one after another, so it stays the current one. Messages go
        /// to the list only.
        /// </summary>
        public void ApriDatabase(string database)
        {
            GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = Utility.ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            if (!_archivi.ContainsKey(database))
            {
                Xunit.Assert.True(new GestoreFramework.ClsGestioneDB(null).CreaNuovoDatabase(Server, database, "sa", "test", "SQLSERVER"), Messaggi());
                _archivi[database] = Path.Combine(Path.GetTempPath(), "bf-" + database + "-" + Guid.NewGuid().ToString("N"));
            }
            Xunit.Assert.True(GestoreFramework.ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true, true), Messaggi());
            GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
        }

        /// <summary>ApriDatabase, then a temporary archive folder of its own set in Parametri; returns the folder.</summary>
        public string ApriArchivio(string database)
        {
            ApriDatabase(database);
            Directory.CreateDirectory(_archivi[database]);
            GestoreFramework.ClsParametri parametri = GestoreFramework.ClsParametri.GetRecordParametri();
            parametri.PathBaseFileIndicizzati = _archivi[database];
            Xunit.Assert.Equal(1, parametri.Update());
            GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            return _archivi[database];
        }

        /// <summary>An ERP database of the stand-in, made once, reached from the current database through a
        /// BUS_Connessioni row for the ERP company aziendaBusiness. False when it was already there.</summary>
        public bool DatabaseErp(string aziendaBusiness, string database)
        {
            if (DB.BUS_Connessioni.GetByPk(aziendaBusiness) != null) return false;
            BranotorSql.ExecuteNonQuery("CREATE DATABASE [" + database + "]");
            Xunit.Assert.Equal(1, new DB.BUS_Connessioni { AziendaBusiness = aziendaBusiness, Server = Server, Db = database, Login = "sa", Password = "test", TipoDatabase = "SQLSERVER" }.Insert());
            return true;
        }

        /// <summary>The queued messages, joined: what a failed assertion shows.</summary>
        public static string Messaggi()
        {
            return string.Join(" | ", GestoreMessaggi.ClsGestioneMessaggi.GetListaMessaggiErrore().Select(e => e.Descrizione));
        }

        /// <summary>One value read straight from a database of the stand-in.</summary>
        public object Scalare(string database, string sql)
        {
            using (var conn = new System.Data.SqlClient.SqlConnection("Data Source=" + Server + ";Initial Catalog=" + database + ";User ID=sa;Password=test;Pooling=false"))
            {
                conn.Open();
                return new System.Data.SqlClient.SqlCommand(sql, conn).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            try { if (!_processo.HasExited) _processo.Kill(); _processo.WaitForExit(10000); } catch (InvalidOperationException) { }
            try { Directory.Delete(_cartellaDati, true); } catch (IOException) { }
            if (File.Exists(_fileConnessione)) File.Delete(_fileConnessione);
        }
    }
}
