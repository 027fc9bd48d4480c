using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using GestoreMessaggi;
using IntegrazioneSdk;
using Utility;
using Xunit;

namespace IntegrazioneSdk.Tests
{
    [Collection("Messaggi")]
    public class IntegrazioneSdkTests
    {
        public IntegrazioneSdkTests(GestoreFramework.Tests.SqlServerStandIn server)
        {
            // Messages are collected, never shown in a box; the licence checks read the database.
            LoginSdkTests.CreaDatabase(server);
        }

        // S2: the licence module of the ERP integration is not enabled on this computer, since no
        // licence verifies here.
        [Fact]
        public void ModuloIntegrazioneNonAbilitato()
        {
            ClsIntegrazioneSdk sdk = new ClsIntegrazioneSdk();
            Assert.False(sdk.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.BF10_INTEGRAZIONE_BUS));
            Assert.False(sdk.IsComputerAbilitatoModuloPerIntegrazioneBusiness(ClsStrutture.enumModuli.BF06_FATTURA_ELETTRONICA));
        }

        // S30: the rows of the first table whose compared field matches no row of the second.
        [Fact]
        public void DifferenzaTraTabelle()
        {
            DataTable dt1 = Tabella("A", "B", "C");
            DataTable dt2 = Tabella("B", "D");
            List<DataRow> diff = new ClsIntegrazioneSdk().DifferenceBetweenDatatable(dt1, dt2, "codice");
            Assert.Equal(new[] { "A", "C" }, diff.ConvertAll(r => (string)r["codice"]).ToArray());
        }

        // S30: the original of a CMS-signed file is written beside it under its own name; the signed file is kept.
        [Fact]
        public void EstraiFileOriginarioDaFileFirmato_OriginaleAccantoAlFirmato()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "sdk-firma-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            string firmato = Path.Combine(cartella, "contratto.txt.p7m");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dati", "contratto.txt.p7m"), firmato);
            string originale = "", errore = "";

            Assert.True(new ClsIntegrazioneSdk().SDK_EstraiFileOriginarioDaFileFirmato(firmato, ref originale, ref errore), errore);

            Assert.Equal(Path.Combine(cartella, "contratto.txt"), originale);
            Assert.Equal("Contratto di fornitura n. 15\n", File.ReadAllText(originale));
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dati", "contratto.txt.p7m")), File.ReadAllBytes(firmato));
        }

        private static DataTable Tabella(params string[] codici)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("codice", typeof(string));
            foreach (string c in codici) dt.Rows.Add(c);
            return dt;
        }
    }
}
