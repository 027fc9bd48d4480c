using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// F3: ClsGestioneDB.CreaNuovoDatabase creates the application database and fills it with the
    /// script "Crea database BusinessFile6_1_0.SQL", on the SQL Server stand-in.
    /// </summary>
    [Collection("Messaggi")]
    public class CreaNuovoDatabaseTests
    {
        private const string Utente = "sa";
        private const string Password = "test";
        private readonly SqlServerStandIn _server;

        public CreaNuovoDatabaseTests(SqlServerStandIn server)
        {
            _server = server;
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
        }

        // F3: the new database has the program's version and the administrator logs in with an empty password.
        [Fact]
        public void CreaNuovoDatabase_VersioneCorrettaEAccessoAmministratore()
        {
            Assert.True(File.Exists(ClsFramework.PathApplicazione + "Crea database BusinessFile6_1_0.SQL"));

            Assert.True(new ClsGestioneDB(null).CreaNuovoDatabase(_server.Server, "BF_Nuovo", Utente, Password, "SQLSERVER"), SqlServerStandIn.Messaggi());

            Assert.True(ClsFramework.IsVersionedatabaseCorretta(), SqlServerStandIn.Messaggi());
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true, false), SqlServerStandIn.Messaggi());
            Assert.Equal("Admin", ClsFramework.Login);
            Assert.Equal("DEFAULT", ClsFramework.CodiceDitta);
            Assert.True(ClsFramework.IsAmministratore);
        }

        // F3: a database at 6.0.1 is updated by the shipped scripts to the program's version; a simulation
        // before it runs the same scripts and leaves the version as it was.
        [Fact]
        public void AggiornaDatabase_Da60001_VersioneDelProgramma()
        {
            Assert.True(new ClsGestioneDB(null).CreaNuovoDatabase(_server.Server, "BF_Aggiorna", Utente, Password, "SQLSERVER"), SqlServerStandIn.Messaggi());
            _server.Scalare("BF_Aggiorna", "UPDATE Parametri SET Versione = 60001");
            decimal prima, dopo;

            Assert.True(new ClsGestioneDB(null).AggiornaDatabase(true, _server.Server, "BF_Aggiorna", Utente, Password, "SQLSERVER", out prima, out dopo), SqlServerStandIn.Messaggi());
            Assert.Equal(60001, Convert.ToInt32(_server.Scalare("BF_Aggiorna", "SELECT Versione FROM Parametri")));
            Assert.False(ClsFramework.IsVersionedatabaseCorretta());

            Assert.True(new ClsGestioneDB(null).AggiornaDatabase(false, _server.Server, "BF_Aggiorna", Utente, Password, "SQLSERVER", out prima, out dopo), SqlServerStandIn.Messaggi());
            Assert.Equal(60100, Convert.ToInt32(_server.Scalare("BF_Aggiorna", "SELECT Versione FROM Parametri")));
            Assert.True(ClsFramework.IsVersionedatabaseCorretta(), SqlServerStandIn.Messaggi());
        }

        // F3: a name whose connection test succeeds is an existing database: refused, and the script is not run on it.
        [Fact]
        public void CreaNuovoDatabase_DatabaseEsistente_Rifiutato()
        {
            string master = "Data Source=" + _server.Server + ";Initial Catalog=master;User ID=" + Utente + ";Password=" + Password + ";Pooling=false";
            using (var conn = new SqlConnection(master))
            {
                conn.Open();
                new SqlCommand("CREATE DATABASE [BF_Esistente]", conn).ExecuteNonQuery();
            }

            Assert.False(new ClsGestioneDB(null).CreaNuovoDatabase(_server.Server, "BF_Esistente", Utente, Password, "SQLSERVER"));

            Assert.Contains("già esistente", SqlServerStandIn.Messaggi());
            using (var conn = new SqlConnection(master.Replace("Initial Catalog=master", "Initial Catalog=BF_Esistente")))
            {
                conn.Open();
                Assert.Equal(0, (int)new SqlCommand("SELECT COUNT(*) FROM information_schema.TABLES", conn).ExecuteScalar());
            }
        }
    }
}
