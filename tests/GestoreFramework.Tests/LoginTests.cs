using System.Linq;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// F1 login through ClsSecurity on a database made by the code itself (ClsGestioneDB.CreaNuovoDatabase)
    /// on the SQL Server stand-in: user "Admin" with an empty password, company "DEFAULT".
    /// </summary>
    [Collection("Messaggi")]
    public class LoginTests
    {
        private readonly SqlServerStandIn _server;
        private static bool _creato;

        public LoginTests(SqlServerStandIn server)
        {
            _server = server;
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            if (!_creato)
            {
                Assert.True(new ClsGestioneDB(null).CreaNuovoDatabase(_server.Server, "BF_Login", "sa", "test", "SQLSERVER"),
                    string.Join(" | ", ClsGestioneMessaggi.GetListaMessaggiErrore().Select(e => e.Descrizione)));
                _creato = true;
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            }
        }

        [Fact]
        public void Login_CredenzialiCorrette_ImpostaSessione()
        {
            bool cambioPassword = false;
            Assert.True(ClsSecurity.ValidaLoginBusinessFile("Admin", "", "DEFAULT", ref cambioPassword, false, true));
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true));
            Assert.Equal("Admin", ClsFramework.Login);
            Assert.Equal("DEFAULT", ClsFramework.CodiceDitta);
        }

        [Fact]
        public void Login_PasswordErrata_Rifiutato()
        {
            bool cambioPassword = false;
            Assert.False(ClsSecurity.ValidaLoginBusinessFile("Admin", "sbagliata", "DEFAULT", ref cambioPassword, false, true));
            Assert.False(ClsSecurity.ImpostaDatiLogin("Admin", "sbagliata", "DEFAULT", true));
            Assert.Contains("Password errata", ClsGestioneMessaggi.GetListaMessaggiErrore().Last().Descrizione);
        }

        [Fact]
        public void Login_UtenteSconosciuto_Rifiutato()
        {
            bool cambioPassword = false;
            Assert.False(ClsSecurity.ValidaLoginBusinessFile("NonEsiste", "", "DEFAULT", ref cambioPassword, false, false));
            Assert.Contains("inesistente", ClsGestioneMessaggi.GetListaMessaggiErrore().Last().Descrizione);
        }

        // F1/F8: a user in no group has no groups (an empty list, no error); the message saying so comes when asked for.
        [Fact]
        public void GetGruppiAppartenenzaUtente_UtenteSenzaGruppi_NessunGruppo()
        {
            Assert.True(new ClsUtenti { Login = "Senza.Gruppi", Password = "pw" }.SetUtente(), SqlServerStandIn.Messaggi());
            string gruppi;

            Assert.True(ClsFramework.GetGruppiAppartenenzaUtente("Senza.Gruppi", out gruppi, true, true), SqlServerStandIn.Messaggi());
            Assert.Equal("", gruppi);
            Assert.Contains("non risulta essere associato a nessun gruppo", SqlServerStandIn.Messaggi());
        }

        // F4: the file extensions handled for the logged-in user's groups come back to the caller, joined by commas.
        [Fact]
        public void TipiFileGestiti_EstensioniDeiGruppiDellUtente()
        {
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true), SqlServerStandIn.Messaggi());
            Assert.Equal(1, new DB.TipiFileGestiti { CodGruppo = "ADMIN", Estensione = "pdf", Descrizione = "PDF" }.Insert());
            string estensioni;

            Assert.True(ClsFramework.TipiFileGestiti(out estensioni), SqlServerStandIn.Messaggi());
            Assert.Equal("pdf", estensioni);
        }

        // F7: the protected company DEFAULT is refused on delete and stays.
        [Fact]
        public void DeleteDitta_Default_Rifiutata()
        {
            Assert.False(new ClsDitte("DEFAULT", "DEFAULT").Delete());

            Assert.Contains("Non è possibile cancellare la  ditta DEFAULT", ClsGestioneMessaggi.GetListaMessaggiErrore().Last().Descrizione);
            Assert.Equal(1, System.Convert.ToInt32(_server.Scalare("BF_Login", "SELECT COUNT(*) FROM Ditte WHERE Codice = 'DEFAULT'")));
        }
    }
}
