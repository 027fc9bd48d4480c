/*
 * Checks the global message handler in each of its modes: list mode queues a formatted error until
 * the list is cleared, log mode appends a tagged line to the file set by CreateFileLog, no-message
 * mode still queues the error, and a yes/no prompt outside box mode answers No without waiting.
 * Every test instance makes its own temp folder and clears the error list before running. Dispose
 * puts back the mode captured at construction, clears the list again and deletes the folder, so
 * tests sharing the collection never inherit each other's mode or messages.
 */
using System;
using System.IO;
using System.Linq;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreMessaggi.Tests
{
    // The message mode is one global setting: every test that touches it runs in this collection,
    // one at a time, and puts the mode back.
    [Collection("ModoMessaggi")]
    public class GestioneMessaggiTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the mode in force
        /// before any test changes it; Dispose writes it back.
        /// </summary>
        private readonly ClsStrutture.enumMessaggeType modoPrecedente = ClsGestioneMessaggi.TipoMessaggio;
        /// <summary>
        /// The "N" GUID format is 32 hex digits with no hyphens, so each test instance gets a
        /// folder of its own.
        /// </summary>
        private readonly string cartella = Path.Combine(Path.GetTempPath(), "GestioneMessaggiTests_" + Guid.NewGuid().ToString("N"));

        public GestioneMessaggiTests()
        {
            Directory.CreateDirectory(cartella);
            // Cleared here so counts such as Assert.Single see only this test's messages.
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
        }

        public void Dispose()
        {
            ClsGestioneMessaggi.TipoMessaggio = modoPrecedente;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            // Recursive delete is needed because the log test leaves a file inside; a
            // non-recursive delete throws on a non-empty folder.
            Directory.Delete(cartella, true);
        }

        [Fact]
        public void ModoLista_CodiceConParametri_FiniscePrimaNellaListaPoiVieneAzzerato()
        {
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;

            // The trailing path argument fills the placeholder of the CartellaSorgentiInesistente
            // text; the assertion below expects it inside single quotes.
            ClsGestioneMessaggi.GeneraErrore(null, "Test", clsErrori.enumTipoErrore.CartellaSorgentiInesistente, ClsStrutture.enumTipoErrore.ATTENZIONE, @"C:\Sorgenti");

            Assert.Single(ClsGestioneMessaggi.GetListaMessaggiErrore());
            Assert.Equal(@"La cartella sorgenti 'C:\Sorgenti' è inesistente", ClsGestioneMessaggi.GetListaMessaggiErrore()[0].Descrizione);

            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            Assert.Empty(ClsGestioneMessaggi.GetListaMessaggiErrore());
        }

        [Fact]
        public void ModoLog_ScriveUnaRigaNelFileDiLog()
        {
            string log = Path.Combine(cartella, "archiviazione.log");
            // The log file must be created before switching to log mode; NomeFileLog then names
            // it, and that is the file read back below.
            Assert.True(ClsGestioneMessaggi.CreateFileLog(log));
            Assert.Equal(log, ClsGestioneMessaggi.NomeFileLog);
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.LOG_DI_MESSAGGI;

            // This overload takes the message text directly instead of an error code; the expected
            // line is "[ERRORE] source: text".
            ClsGestioneMessaggi.GeneraErrore(null, "ClsArchiviazioneMassiva", "file non archiviato", ClsStrutture.enumTipoErrore.ERRORE);

            string riga = File.ReadAllText(log);
            Assert.Contains("[ERRORE] ClsArchiviazioneMassiva: file non archiviato", riga);
        }

        [Fact]
        public void CreateFileLog_CartellaInesistente_FalseELogPrecedenteInvariato()
        {
            // Whatever log name earlier tests left is the baseline, since a failed creation must
            // not replace it.
            string logPrecedente = ClsGestioneMessaggi.NomeFileLog;

            // The "manca" subfolder is never created, so the log file cannot be made there.
            Assert.False(ClsGestioneMessaggi.CreateFileLog(Path.Combine(cartella, "manca", "x.log")));
            Assert.Equal(logPrecedente, ClsGestioneMessaggi.NomeFileLog);
        }

        [Fact]
        public void ModoNessunMessaggio_SoloInCoda()
        {
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;

            // Even with NoMessage the error is queued, which is how the test reads it back.
            ClsGestioneMessaggi.GeneraErrore(null, "Test", "errore in coda");

            Assert.Equal("errore in coda", ClsGestioneMessaggi.GetListaMessaggiErrore().Single().Descrizione);
        }

        [Fact]
        public void showOptionSiNo_FuoriDalModoBox_NonBloccaERispondeNo()
        {
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;

            // In list mode the prompt returns No instead of blocking; the two version strings fill
            // the placeholders checked in the message text below.
            ClsGestioneMessaggi.DialogResultBF risposta = UtilityInterfaccia.clsMessaggioCustom.showOptionSiNo(clsErrori.enumTipoErrore.AggiornaPasswordUtenti, "5.1", "6.0");

            Assert.Equal(ClsGestioneMessaggi.DialogResultBF.No, risposta);
            Assert.Contains("'5.1' alla versione '6.0'", ClsGestioneMessaggi.GetListaMessaggiErrore()[0].Descrizione);
        }
    }
}
