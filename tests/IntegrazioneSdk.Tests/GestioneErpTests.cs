using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using GestoreFramework;
using Utility;
using Xunit;

namespace IntegrazioneSdk.Tests
{
    /// <summary>
    /// S6 files received for ERP documents, S28 mail files, S11 metadata updates and the example ERP caller (S4
    /// archiving), after the administrator's login with the ERP identities of
    /// ControlliXmlTests. Each ERP company a job reads ("AZ", and "AZM" of the DMS company "MAG") has its database on the
    /// stand-in (the fixture's DatabaseErp) holding the ERP tables the job reads; the entity tables get the columns of
    /// the data layer's own query classes.
    /// No licence module is enabled, so the archiving these jobs end in is refused by the module check.
    /// </summary>
    [Collection("Messaggi")]
    public class GestioneErpTests
    {
        private readonly GestoreFramework.Tests.SqlServerStandIn _server;

        public GestioneErpTests(GestoreFramework.Tests.SqlServerStandIn server)
        {
            _server = server;
            LoginSdkTests.CreaDatabase(server);
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true), LoginSdkTests.Messaggi());
            ControlliXmlTests.IdentitaErp();
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
        }

        private sealed class Testmag : DB.testmag_Query { public string Crea() { return CreaTabella("testmag", ColumnCollectionSqldbtype); } }
        private sealed class Testord : DB.testord_Query { public string Crea() { return CreaTabella("testord", ColumnCollectionSqldbtype); } }

        private static string CreaTabella(string nome, Dictionary<string, SqlDbType> colonne)
        {
            return "CREATE TABLE " + nome + " (" + string.Join(", ", colonne.Select(c => c.Key + " " +
                (c.Value == SqlDbType.VarChar ? "varchar(50)" : c.Value.ToString().ToLower()))) + ")";
        }

        private static void EseguiErp(string azienda, string sql, params object[] valori)
        {
            SqlCommand cmd = new SqlCommand(sql);
            for (int i = 0; i < valori.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valori[i]);
            BranotorSql.ExecuteNonQuery(cmd, azienda);
        }

        // S6 (G, then M-Int): the keys of a warehouse document are read from the warehouse tables: the DMS company
        // MAG is the ERP company AZM, whose database has no order tables; the file then goes to archiving, whose
        // login the module check refuses.
        [Fact]
        public void SDK_Gestione_AddFileDocMag_ChiaviDalDocumentoDiMagazzino()
        {
            if (_server.DatabaseErp("AZM", "ErpMagazzino"))
            {
                Assert.Equal(1, new DB.Ditte { Codice = "MAG", Descrizione = "Magazzino" }.Insert());
                Assert.Equal(1, new DB.BUS_Ditte { DittaBed = "MAG", AziendaBusiness = "AZM", DittaBusiness = "D1" }.Insert());
                EseguiErp("AZM", new Testmag().Crea());
                EseguiErp("AZM", "CREATE TABLE movmag (codditt varchar(12), mm_tipork varchar(1), mm_anno smallint, mm_serie varchar(3), mm_numdoc int, mm_riga int, mm_codart varchar(50), mm_commeca int)");
                EseguiErp("AZM", "INSERT INTO testmag (codditt, tm_tipork, tm_anno, tm_serie, tm_numdoc, tm_conto) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", "D1", "B", 2026, "A", 5, 4010001);
                EseguiErp("AZM", "INSERT INTO movmag (codditt, mm_tipork, mm_anno, mm_serie, mm_numdoc, mm_riga, mm_codart, mm_commeca) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", "D1", "B", 2026, "A", 5, 1, "ART1", 12);
            }
            string errore;

            Assert.False(new ClsIntegrazioneSdk().SDK_Gestione_AddFileDocMag("Admin", "MAG", "admin_erp", "B", 2026, "A", 5, 0, "", 0,
                new MemoryStream(new byte[] { 1, 2, 3 }), "ddt5.pdf", Path.GetTempPath(), out errore));

            Assert.Equal("", errore);
            Assert.Contains("non abilitato su questo computer", LoginSdkTests.Messaggi());
            // the keys it handed to archiving, built again by the same step (the refused archiving shows none)
            object[] argomenti = { "AZM", "D1", "B", 2026, "A", 5, 0, "", new ClsBusSalvataggio() };
            Assert.True((bool)typeof(ClsIntegrazioneSdk).GetMethod("DocMag_CreazioneChiaviSalvataggio", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new ClsIntegrazioneSdk(), argomenti));
            Assert.Equal(new[] { "testmag 5", "anagra 4010001", "artico ART1", "commess 12" }, ((ClsBusSalvataggio)argomenti[8]).ListaInfoSalvataggio
                .Select(i => i.TabellaGestionale + " " + i.ListCampiValore.Values.Last()));
        }

        // S28: the logged-in DMS user (Admin) is found by its mapping to an ERP user, the keys of the customer order are
        // built and the mail's file goes to archiving, which the module check refuses: the file is reported not archived.
        [Fact]
        public void OUTLOOK_IntegrazioneByOggetto_UtenteAssociato_FileVersoArchiviazione()
        {
            if (_server.DatabaseErp("AZ", "ErpOrdini"))
            {
                EseguiErp("AZ", new Testord().Crea());
                EseguiErp("AZ", "CREATE TABLE movord (codditt varchar(12), mo_tipork varchar(1), mo_anno smallint, mo_serie varchar(3), mo_numord int, mo_riga int, mo_codart varchar(50), mo_commeca int)");
                EseguiErp("AZ", "INSERT INTO testord (codditt, td_tipork, td_anno, td_serie, td_numord, td_conto) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", "D1", "R", 2026, "A", 7, 4010001);
            }
            string idMsg = Guid.NewGuid().ToString("N");
            string cartella = Path.Combine(Path.Combine(ClsFramework.PATH_APPLICAZIONE, "LOG_EMAIL"), idMsg);
            Directory.CreateDirectory(cartella);
            File.WriteAllText(Path.Combine(cartella, "allegato.pdf"), "allegato");
            string err = "", report = "";

            Assert.True(IntegrazioneOutlook.OUTLOOK_IntegrazioneByOggetto(idMsg, "R", 2026, "A", 7, 0, ref err, ref report), err);

            Assert.StartsWith("FILE NON ARCHIVIATI:", report);
            Assert.Contains("allegato.pdf", report);
            Assert.Contains("non abilitato su questo computer", LoginSdkTests.Messaggi());
        }

        // S11 (M-Int): the update's login is refused by the module check; in the SDK's no-message mode the call
        // answers false instead of showing a box.
        [Fact]
        public void SDKAggiornaDati_ModuloNonAbilitato_Rifiutato()
        {
            ClsBusSalvataggio bus = new ClsBusSalvataggio { AziendaBus = "AZ", DittaBUS = "D1", UtenteBUS = "admin_erp", CodiceOggetto = "ORDINI" };
            string msg = null;

            Assert.False(LoginSdkTests.SenzaAttese(() => new ClsIntegrazioneSdk().SDKAggiornaDati(bus, out msg)));

            Assert.Equal("", msg);
        }

        // S4: the example ERP caller, run as a program beside the SDK, prints the reason the SDK gives for refusing.
        [Fact]
        public void EsempioErp_StampaIlMotivoDelRifiuto()
        {
            string file = Path.Combine(Path.GetTempPath(), "esempio-ordine.pdf");
            File.WriteAllText(file, "ordine");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "EsempioErp.exe \"" + file + "\" AZ D1 admin_erp 2026 A 7")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            string uscita;
            using (Process esempio = Process.Start(psi))
            {
                uscita = esempio.StandardOutput.ReadToEnd();
                esempio.WaitForExit();
            }

            Assert.Contains("Non archiviato: ", uscita);
            Assert.Contains("non abilitato su questo computer", uscita);
        }
    }
}
