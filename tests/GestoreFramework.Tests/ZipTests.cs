using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// F24: ClsZip builds zips with System.IO.Packaging; the Chilkat path stops at the component's
    /// unlock, which is refused (no unlock code is valid).
    /// </summary>
    [Collection("Messaggi")]
    public class ZipTests
    {
        private readonly string _cartella;

        public ZipTests()
        {
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            _cartella = Path.Combine(Path.GetTempPath(), "bf-zip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_cartella);
        }

        // F24: the Packaging path zips the file (spaces in the name become underscores).
        [Fact]
        public void CompattaZipOld_ComprimeFile()
        {
            string file = Path.Combine(_cartella, "nota spese.txt");
            File.WriteAllText(file, "contenuto");
            string zip = Path.Combine(_cartella, "nota.zip");
            string errore;

            Assert.True(ClsZip.CompattaZipOld(file, zip, out errore), errore);

            using (ZipArchive archivio = ZipFile.OpenRead(zip))
            {
                // the part name keeps the code's ".\" prefix as the platform's packaging writes it
                ZipArchiveEntry voce = archivio.Entries.Single(e => e.FullName.EndsWith("nota_spese.txt"));
                using (StreamReader r = new StreamReader(voce.Open()))
                    Assert.Equal("contenuto", r.ReadToEnd());
            }
        }

        // F24: a missing file is reported and gives no zip.
        [Fact]
        public void CompattaZipOld_FileMancante_Rifiutato()
        {
            string zip = Path.Combine(_cartella, "mancante.zip");
            string errore;

            Assert.False(ClsZip.CompattaZipOld(Path.Combine(_cartella, "mancante.txt"), zip, out errore));
            Assert.Contains("non trovato", errore);
            Assert.False(File.Exists(zip));
        }

        // F24: the Chilkat path answers false at the refused unlock and writes no zip.
        [Fact]
        public void ComprimiFile_SbloccoRifiutato()
        {
            string file = Path.Combine(_cartella, "nota.txt");
            File.WriteAllText(file, "contenuto");
            string zip = Path.Combine(_cartella, "chilkat.zip");
            string msg = string.Empty;

            Assert.False(ClsZip.ComprimiFile(file, string.Empty, zip, ref msg));
            Assert.Contains("UnlockComponent", msg);
            Assert.False(File.Exists(zip));
        }
    }
}
