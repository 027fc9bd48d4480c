using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace IntegrazioneSdk.Tests
{
    /// <summary>
    /// S24 user, company and permission checks, S26 code lookups by description, S21 e-invoice status and the
    /// module check of S20 e-invoice generation, after the administrator's login on the database made by
    /// LoginSdkTests. The ERP identities ("AZ"/"D1", "admin_erp" for Admin) are inserted as BarcodeFascicoliTests does.
    /// </summary>
    [Collection("Messaggi")]
    public class ControlliXmlTests
    {
        public ControlliXmlTests(GestoreFramework.Tests.SqlServerStandIn server)
        {
            LoginSdkTests.CreaDatabase(server);
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true), LoginSdkTests.Messaggi());
            IdentitaErp();
        }

        /// <summary>The ERP identities: company "AZ"/"D1" for DEFAULT, user "admin_erp" for Admin (inserted once).</summary>
        internal static void IdentitaErp()
        {
            if (DB.BUS_Ditte.GetByDittaBusiness("D1", "AZ") == null)
            {
                Assert.Equal(1, new DB.BUS_Ditte { DittaBed = "DEFAULT", AziendaBusiness = "AZ", DittaBusiness = "D1" }.Insert());
                Assert.Equal(1, new DB.BUS_Utenti { UtenteBed = "Admin", UtenteBusiness = "admin_erp" }.Insert());
            }
        }

        // S24: a user mapped to an ERP identity and an existing company are found; unknown ones are not,
        // and on request the missing company is told in the message list.
        [Fact]
        public void SDKXML_EsistenzaUtenteEDitta()
        {
            Assert.True(IntegrazioneXML.SDKXML_EsistenzaUtente("Admin", false));
            Assert.False(IntegrazioneXML.SDKXML_EsistenzaUtente("Sconosciuto", false));
            Assert.True(IntegrazioneXML.SDKXML_EsistenzaCodiceDitta("DEFAULT", false));

            Assert.False(IntegrazioneXML.SDKXML_EsistenzaCodiceDitta("NESSUNA", true));
            Assert.Contains("Il codice ditta  NESSUNA non esiste.", LoginSdkTests.Messaggi());
        }

        // S24: the administrator reads and writes in every company; a user of no group has no permission.
        [Fact]
        public void SDKXML_GetPermessoUtenteVersoDitta_AdminScrittura()
        {
            Assert.Equal(enumPermessi.SCRITTURA_LETTURA, IntegrazioneXML.SDKXML_GetPermessoUtenteVersoDitta("Admin", "DEFAULT"));
            Assert.Equal(enumPermessi.NESSUN_PERMESSO, IntegrazioneXML.SDKXML_GetPermessoUtenteVersoDitta("Sconosciuto", "DEFAULT"));
        }

        // S26: a category made with the framework's ClsCategoria is found by its description; an unknown
        // description leaves the code as it was.
        [Fact]
        public void SDKXML_GetCodiceCategoria_ByNome_TrovataESconosciuta()
        {
            TestaCategoria testa = null;
            TestaCategoria.GetByDescrizione("Preventivi", ref testa);
            if (testa == null)
            {
                ClsCategoria cat = new ClsCategoria(null);
                cat.TestataCAT.Descrizione = "Preventivi";
                cat.RegolaNomeFile = new List<ClsRegolaNomeFile>();
                cat.UtenteVisibilita = new List<ClsUtenteVisibilita>();
                cat.CorpoCAT = new List<CorpoCategoria>
                {
                    new CorpoCategoria(null) { Nome = "Numero", Descrizione = "Numero", Tipo = "A", Lunghezza = 20, Posizione = 1, Visibile = true }
                };
                Assert.True(cat.SalvaCategoria(ClsStrutture.enumOperazione.Insert), LoginSdkTests.Messaggi());
                Assert.True(TestaCategoria.GetByDescrizione("Preventivi", ref testa));
            }
            bool esistente = false;
            int codice = 0;

            Assert.True(IntegrazioneXML.SDKXML_GetCodiceCategoria_ByNome("Preventivi", ref esistente, ref codice), LoginSdkTests.Messaggi());
            Assert.True(esistente);
            Assert.Equal(testa.Codice.Value, codice);

            IntegrazioneXML.SDKXML_GetCodiceCategoria_ByNome("Nessuna categoria", ref esistente, ref codice);
            Assert.False(esistente);
            Assert.Equal(testa.Codice.Value, codice);
        }

        // S24: the desktop program is started by its name from the program's folder (here its stand-in, copied there by
        // the build), and reports that it started.
        [Fact]
        public void SDKXML_AperturaStandalone_AvviaIlProgramma()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "businessfile.log");
            File.Delete(log);
            string errore = "";

            Assert.True(IntegrazioneXML.SDKXML_AperturaStandalone(ref errore), errore);

            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
            Assert.Contains("businessfile (stand-in): started", File.ReadAllText(log));
        }

        // S21: a console id with no record is still a successful read, with no record found and no state.
        [Fact]
        public void GetStatoDocumento_ConsolleInesistente_NonTrovato()
        {
            string codStato = "x", descrStato = "x", errori = "";
            bool trovato = true;

            Assert.True(new ClsIntegrazioneSdk().GetStatoDocumento(999999, ref codStato, ref descrStato, ref trovato, ref errori), errori);

            Assert.False(trovato);
            Assert.Equal("", codStato);
            Assert.Equal("", descrStato);
        }

        // S20 (M-Int): with the ERP identities and a preferred imprint company for DEFAULT, the simulation
        // (no ERP update check) logs in with the module check, which refuses it: no XML is written.
        [Fact]
        public void SimulazioneGenerazioneFatturaElettronica_ModuloNonAbilitato_Rifiutata()
        {
            if (DB.AS_ImprontaInf_AnagrafiDitte.GetByPreferitoAssociato("DEFAULT") == null)
            {
                Assert.Equal(1, new DB.AS_ImprontaInf_AnagrafiDitte { Codice = "IMP1" }.Insert());
                Assert.Equal(1, new DB.AS_ImprontaInf_DitteBFDitteImpronta { CodiceDittaBF = "DEFAULT", CodiceAnagrafeDittaImprInf = "IMP1", Predefinito = "S" }.Insert());
            }
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            string path = "", errori = "";

            Assert.False(new ClsIntegrazioneSdk().SimulazioneGenerazioneFatturaElettronica("AZ", "D1", "admin_erp",
                new GestoreBF.Scambio.FatturaElettronicaType(), false, ref path, ref errori));

            Assert.Null(path);
            Assert.Equal(clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_715, "Admin", "DEFAULT"), errori);
            Assert.Contains("non abilitato su questo computer", LoginSdkTests.Messaggi());
        }

        // S20: the invoice amounts (PrezzoUnitario with 8 decimals, AliquotaIVA and Imposta with 2) pass through
        // FormattazioneDecimaliPuntoSepMigliaia, which both generation calls reach only after the e-invoice module
        // check that refuses them here (test above); so the formatting step is called directly, on an English thread.
        [Fact]
        public void FormattazioneImportiFattura_ThreadInglese_ValoriInvariati()
        {
            MethodInfo formatta = typeof(ClsIntegrazioneSdk).GetMethod("FormattazioneDecimaliPuntoSepMigliaia", BindingFlags.NonPublic | BindingFlags.Instance);
            ClsIntegrazioneSdk sdk = new ClsIntegrazioneSdk();
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Assert.Equal(100m, formatta.Invoke(sdk, new object[] { 100m, (short)8 }));
                Assert.Equal(22m, formatta.Invoke(sdk, new object[] { 22m, (short)2 }));
                Assert.Equal(1234.5m, formatta.Invoke(sdk, new object[] { 1234.5m, (short)2 }));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }
    }
}
