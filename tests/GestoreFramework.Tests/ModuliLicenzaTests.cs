using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// Jobs behind the licence and module checks (ClsSecurity: no licence verifies, no module is
    /// enabled): F12 module activation (K1), F8 users (K3), F25 dossiers (K11), F27 workflow start (K4),
    /// on a database made by ClsGestioneDB.CreaNuovoDatabase.
    /// </summary>
    [Collection("Messaggi")]
    public class ModuliLicenzaTests
    {
        private const string Database = "BF_Moduli";
        private readonly SqlServerStandIn _server;

        public ModuliLicenzaTests(SqlServerStandIn server)
        {
            _server = server;
            _server.ApriDatabase(Database);
        }

        // F12 K1: a licence with an expiry date does not verify, so it counts as expired: nothing is activated.
        [Fact]
        public void AbilitaComputerModulo_LicenzaNonVerificata_Rifiutato()
        {
            if (Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM KEY_DatiLicenza")) == 0)
                _server.Scalare(Database, "INSERT INTO KEY_DatiLicenza (Id, DataScadenza, CodiceControllo) VALUES (1, '31/12/2099', 'X')");

            Assert.False(new ClsKEYModuliAttivati().AbilitaComputerModulo(new List<ClsAnagModulo> { new ClsAnagModulo { CodModulo = "WorkFlow" } }));

            Assert.Empty(ClsGestioneMessaggi.GetListaMessaggiErrore());
            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM KEY_ModuliAttivati")));
        }

        // F8 K3: no web users are purchased, so a list with a web-enabled user is refused and nothing is written.
        [Fact]
        public void SetUtenti_UtenteWeb_Rifiutato()
        {
            var lista = new List<ClsUtenti>
            {
                new ClsUtenti { Login = "Admin", Password = "" },
                new ClsUtenti { Login = "Web1", Password = "pw", AttivoWeb = true }
            };

            Assert.False(ClsUtenti.SetUtenti(lista));

            Assert.Contains("Numero massimo di utenti raggiunto", SqlServerStandIn.Messaggi());
            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM Utenti WHERE Login = 'Web1'")));
        }

        // F8: a list of users without web access replaces the users; the admin still logs in.
        [Fact]
        public void SetUtenti_UtenteNormale_Salvato()
        {
            var lista = new List<ClsUtenti>
            {
                new ClsUtenti { Login = "Admin", Password = "" },
                new ClsUtenti { Login = "Rossi", Password = "pw" }
            };

            Assert.True(ClsUtenti.SetUtenti(lista), SqlServerStandIn.Messaggi());

            Assert.Equal("N", (string)_server.Scalare(Database, "SELECT AttivoWeb FROM Utenti WHERE Login = 'Rossi'"));
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true, false), SqlServerStandIn.Messaggi());
        }

        // F25: the dossier is created (K11 denies only when `Fascicoli` is enabled, which it never is).
        [Fact]
        public void TestaFascicolo_Insert_CreaFascicolo()
        {
            var fascicolo = new TestaFascicolo(null)
            {
                Descrizione = "Pratica Rossi",
                DataApertura = DateTime.Today,
                DataChiusura = DateTime.Today.AddYears(1)
            };

            Assert.Equal(1, fascicolo.Insert());

            Assert.True(fascicolo.Codice.HasValue, SqlServerStandIn.Messaggi());
            Assert.Equal("Pratica Rossi", (string)_server.Scalare(Database, "SELECT Descrizione FROM Fascicoli_Testa WHERE Codice = " + fascicolo.Codice.Value));
            Assert.Equal("Admin", (string)_server.Scalare(Database, "SELECT UtenteCreatore FROM Fascicoli_Testa WHERE Codice = " + fascicolo.Codice.Value));
        }

        // F27 K4: the workflow module is not enabled, so no first activity is opened.
        [Fact]
        public void GeneraPrimaAttivita_ModuloWorkFlowNonAbilitato_Rifiutato()
        {
            string errore;

            Assert.False(ClsWF_Attivita_Funzionalita.GeneraPrimaAttivita(1, 1, out errore));

            Assert.Equal("Computer non abilitato al modulo workflow", errore);
            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM WF_Attivita")));
        }

        // S25 (lots): reopening a closed lot reaches the code's own check: no lot group is set in the archive settings.
        [Fact]
        public void ApriLotto_GruppoLottiNonCensito_Rifiutato()
        {
            string errore;

            Assert.False(new ClsASLottiTestata(null) { Stato = "C" }.ApriLotto(out errore));

            Assert.Equal("Gruppo abilitato alla gestione dei lotti non censito.", errore);
        }

        // F28: an ERP database without the release table has the shipped update pending; after
        // AggiornamentoBusiness runs the shipped AggBusiness scripts on it, none is.
        [Fact]
        public void CheckAggiornamentiBusinessFile_PrimaEDopoAggiornamentoBusiness()
        {
            _server.DatabaseErp("AZ_ERP", "ERP_Moduli");
            bool disponibili = false;
            string errore = "";

            Assert.True(ClsBusConnessioni.CheckAggiornamentiBusinessFile("AZ_ERP", ref disponibili, ref errore), errore);
            Assert.True(disponibili);

            Assert.True(new ClsBusConnessioni(null).AggiornamentoBusiness("AZ_ERP", false, false, ref errore), errore);
            Assert.True(ClsBusConnessioni.CheckAggiornamentiBusinessFile("AZ_ERP", ref disponibili, ref errore), errore);
            Assert.False(disponibili);
        }

        // F27: a workflow mail that cannot be sent (SMTP port on this machine closed) is reported as failed.
        [Fact]
        public void InvioEmail_PortaSmtpChiusa_Errore()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int porta = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            ClsParametri parametri = ClsParametri.GetRecordParametri();
            parametri.SmtpHost = "127.0.0.1";
            parametri.SmtpPorta = porta.ToString();
            parametri.SmtpUsername = "bf";
            parametri.SmtpEmailFrom = "bf@localhost";
            Assert.Equal(1, parametri.Update());
            string errore;

            Assert.False(ClsWF_Attivita_Funzionalita.InvioEmail(new ClsWF_Attivita(), "utente@localhost", "Nuova attività", "Attività da svolgere", out errore));
            Assert.StartsWith("Errore nell'invio dell'email.", errore);
        }
    }
}
