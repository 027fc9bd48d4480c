using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace IntegrazioneSdk.Tests
{
    /// <summary>
    /// S1 login and S23 XML connection and connection file, on a database made by the code itself
    /// (ClsGestioneDB.CreaNuovoDatabase) on the SQL Server
    /// stand-in: user "Admin" with an empty password, company "DEFAULT". No licence module is enabled.
    /// </summary>
    [Collection("Messaggi")]
    public class LoginSdkTests
    {
        private const string Database = "BF_Sdk";
        private readonly GestoreFramework.Tests.SqlServerStandIn _server;
        private static bool _creato;

        public LoginSdkTests(GestoreFramework.Tests.SqlServerStandIn server)
        {
            _server = server;
            CreaDatabase(server);
        }

        /// <summary>
        /// Message mode for tests; the database is made once, before any test of the collection reads it.
        /// </summary>
        internal static void CreaDatabase(GestoreFramework.Tests.SqlServerStandIn server)
        {
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            if (!_creato)
            {
                Assert.True(new ClsGestioneDB(null).CreaNuovoDatabase(server.Server, Database, "sa", "test", "SQLSERVER"), Messaggi());
                _creato = true;
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            }
        }

        internal static string Messaggi()
        {
            return string.Join(" | ", ClsGestioneMessaggi.GetListaMessaggiErrore().Select(e => e.Descrizione));
        }

        /// <summary>
        /// The result of a call that must not wait for anyone: a message box shown on the way blocks it, and the
        /// test fails after a minute instead of waiting for ever.
        /// </summary>
        internal static T SenzaAttese<T>(Func<T> chiamata)
        {
            Task<T> esecuzione = Task.Run(chiamata);
            Assert.True(esecuzione.Wait(TimeSpan.FromMinutes(1)), "La chiamata non è tornata: una finestra di messaggio la blocca.");
            return esecuzione.Result;
        }

        // S1 (M-Int): right credentials, but the login with the module check is refused, since the
        // integration module is not enabled on this computer. Outside NoMessage a refused login
        // shows a message box, so the SDK's no-message mode is used.
        [Fact]
        public void LoginBusinessFile_ModuloNonAbilitato_Rifiutato()
        {
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            bool bNoPermessi = false;
            string descrDitta = "";
            Assert.False(new ClsIntegrazioneSdk().LoginBusinessFile("DEFAULT", "Admin", "", true, ref bNoPermessi, ref descrDitta));
            Assert.Contains("non abilitato su questo computer", Messaggi());
        }

        // S1 (G): the "Gestione" login sets the login context without a module check.
        [Fact]
        public void InitFunzioniGestione_ImpostaLogin()
        {
            string errore;
            Assert.True(new ClsIntegrazioneSdk().InitFunzioniGestione("Admin", "DEFAULT", out errore), errore);
            Assert.Equal("", errore);
            Assert.Equal("Admin", ClsFramework.Login);
            Assert.Equal("DEFAULT", ClsFramework.CodiceDitta);
        }

        // S1 (G): an unknown user is refused; in the SDK's no-message mode the reason is returned and no box is shown.
        [Fact]
        public void InitFunzioniGestione_UtenteSconosciuto_Rifiutato()
        {
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            string errore = null;
            Assert.False(SenzaAttese(() => new ClsIntegrazioneSdk().InitFunzioniGestione("Sconosciuto", "DEFAULT", out errore)));
            Assert.Contains("Valida Login Business File non effettuato.", errore);
        }

        // S23: the XML connection checks the password and then the module: with no module enabled it is refused.
        [Fact]
        public void SDKXML_Connessione_ModuloNonAbilitato_Rifiutato()
        {
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            Assert.False(IntegrazioneXML.SDKXML_Connessione("Admin", "", "DEFAULT"));
            Assert.Contains("non abilitato su questo computer", Messaggi());
        }

        // S23: after a successful connection test the settings file is written and reads back the given values.
        [Fact]
        public void SDKXML_ScriviFileConnessione_ScriveAccessodb()
        {
            string file = DB.ClsSecurityDB.PATH_APPLICAZIONE + DB.ClsSecurityDB.NOME_FILE_CONN;
            if (File.Exists(file)) File.Delete(file);

            Assert.True(IntegrazioneXML.SDKXML_ScriviFileConnessione(_server.Server, Database, "sa", "test"));

            Assert.True(File.Exists(file));
            string tipo, server, db, utente, pwd;
            Assert.True(ClsFramework.GetParametriConnectionString(out tipo, out server, out db, out utente, out pwd));
            Assert.Equal(new[] { "SQLSERVER", _server.Server, Database, "sa", "test" }, new[] { tipo, server, db, utente, pwd });
        }

        // S23: a server that cannot be reached fails the connection test and leaves the settings file as it was.
        [Fact]
        public void SDKXML_ScriviFileConnessione_ServerIrraggiungibile_FileInvariato()
        {
            string file = DB.ClsSecurityDB.PATH_APPLICAZIONE + DB.ClsSecurityDB.NOME_FILE_CONN;
            Assert.True(File.Exists(file));
            string prima = File.ReadAllText(file);

            Assert.False(IntegrazioneXML.SDKXML_ScriviFileConnessione("127.0.0.1,1", Database, "sa", "test"));

            Assert.Equal(prima, File.ReadAllText(file));
        }
    }
}
