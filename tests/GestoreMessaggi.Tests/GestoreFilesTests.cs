/*
 * Exercises the file helpers on paths inside a per-instance temp folder, mostly missing ones,
 * checking both the return value and where an error is reported. CopiaFile puts one message in the
 * global list, CopiaFileNoMsgVideo returns its text only through the ref argument, and deleting
 * missing paths reports nothing. The constructor switches to list mode and clears the list, and
 * Dispose restores the earlier mode, clears the list and deletes the folder.
 */
using System;
using System.IO;
using GestoreFiles;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreMessaggi.Tests
{
    // The file helpers report through the global message mode, so they share its collection.
    [Collection("ModoMessaggi")]
    public class GestoreFilesTests : IDisposable
    {
        private readonly ClsStrutture.enumMessaggeType modoPrecedente = ClsGestioneMessaggi.TipoMessaggio;
        private readonly string cartella = Path.Combine(Path.GetTempPath(), "GestoreFilesTests_" + Guid.NewGuid().ToString("N"));

        public GestoreFilesTests()
        {
            Directory.CreateDirectory(cartella);
            // List mode makes reported errors countable in the message list instead of shown on
            // screen.
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
        }

        public void Dispose()
        {
            ClsGestioneMessaggi.TipoMessaggio = modoPrecedente;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            Directory.Delete(cartella, true);
        }

        [Fact]
        public void EsistenzaFileECartella_PercorsoMancante_False()
        {
            // Missing paths must give false rather than throw.
            Assert.False(ClsGestoreFiles.EsistenzaFile(Path.Combine(cartella, "manca.pdf")));
            Assert.False(ClsGestoreFiles.EsistenzaCartella(Path.Combine(cartella, "manca")));
        }

        [Fact]
        public void CopiaFile_OrigineMancante_FalseConMessaggioInLista()
        {
            Assert.False(ClsGestoreFiles.CopiaFile(Path.Combine(cartella, "manca.pdf"), Path.Combine(cartella, "copia.pdf")));
            // One failed copy gives exactly one queued message.
            Assert.Single(ClsGestioneMessaggi.GetListaMessaggiErrore());
        }

        [Fact]
        public void CopiaFileNoMsgVideo_OrigineMancante_ErroreSoloInMsgErrore()
        {
            string msgErrore = string.Empty;

            // The error text comes back only through msgErrore; the global list must stay empty.
            Assert.False(ClsGestoreFiles.CopiaFileNoMsgVideo(Path.Combine(cartella, "manca.pdf"), Path.Combine(cartella, "copia.pdf"), ref msgErrore));
            Assert.NotEqual(string.Empty, msgErrore);
            Assert.Empty(ClsGestioneMessaggi.GetListaMessaggiErrore());
        }

        [Fact]
        public void CancellazioneDiPercorsiMancanti_NonEUnErrore()
        {
            // DeletePath returns nothing, so the test only checks it neither throws nor queues a
            // message.
            ClsGestoreFiles.DeletePath(Path.Combine(cartella, "manca"));
            // Deleting a file that is not there counts as success.
            Assert.True(ClsGestoreFiles.DeleteFile(Path.Combine(cartella, "manca.pdf")));
            Assert.Empty(ClsGestioneMessaggi.GetListaMessaggiErrore());
        }

        [Fact]
        public void GetDimensioneFileInByte_FileMancante_False()
        {
            double dimensione;
            Assert.False(ClsGestoreFiles.GetDimensioneFileInByte(Path.Combine(cartella, "manca.pdf"), out dimensione));
        }

        [Fact]
        public void TrovaEstensione_ConPuntoESenza()
        {
            string estensione = string.Empty;
            // Only the last extension is taken: "fattura.xml.p7m" gives ".p7m" with its dot, and
            // the name without extension keeps "fattura.xml".
            Assert.True(ClsGestoreFiles.TrovaEstensione(@"C:\Archivio\fattura.xml.p7m", ref estensione));
            Assert.Equal(".p7m", estensione);
            Assert.Equal("fattura.xml", ClsGestoreFiles.GetNomeFilesFromPathWithoutEst(@"C:\Archivio\fattura.xml.p7m"));
            // A name with no dot yields false.
            Assert.False(ClsGestoreFiles.TrovaEstensione(@"C:\Archivio\LEGGIMI", ref estensione));
        }

        [Fact]
        public void ScriviFile_RiusciteLasciaMsgErroreEdeLeggibile()
        {
            // A sentinel value, so the test can show a successful write leaves msgErrore
            // untouched.
            string msgErrore = "Test ok";

            // The "sotto" subfolder does not exist yet; reading the file back from it below shows
            // ScriviFile creates it.
            Assert.True(ClsGestoreFiles.ScriviFile(Path.Combine(cartella, "sotto"), "test.txt", "ciao", false, ref msgErrore));
            Assert.Equal("Test ok", msgErrore);
            Assert.Equal("ciao", File.ReadAllText(Path.Combine(cartella, "sotto", "test.txt")));
        }
    }
}
