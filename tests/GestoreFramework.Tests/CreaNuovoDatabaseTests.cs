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
