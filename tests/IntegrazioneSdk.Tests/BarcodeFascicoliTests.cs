using System;
using System.IO;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace IntegrazioneSdk.Tests
{
    /// <summary>
    /// S18 barcodes, S12 negative progressives, S16 dossier lookups and S13 deletion (Ctx) and the module check of S4 archiving,
    /// after the administrator's login on the database made by
    /// LoginSdkTests. The rows the code reads (barcode object codes, dossier links, ERP identities) are inserted
    /// with the data layer's own parameterised Insert.
    /// </summary>
    [Collection("Messaggi")]
    public class BarcodeFascicoliTests
    {
        public BarcodeFascicoliTests(GestoreFramework.Tests.SqlServerStandIn server)
        {
            LoginSdkTests.CreaDatabase(server);
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true), LoginSdkTests.Messaggi());
        }

        // S18: the barcode of a job is "PRIRITOR", the object's code from Barcode_CodificaOggetti and the job
        // number on 9 digits; the object's code decodes back to the ERP object.
        [Fact]
        public void Barcode_Commessa_CostruitoEDecodificato()
        {
            if (DB.Barcode_CodificaOggetti.GetByPk("COMMESSE") == null)
                Assert.Equal(1, new DB.Barcode_CodificaOggetti { CodiceOggetto = "COMMESSE", CodicePerBarcode = "CM" }.Insert());
            ClsIntegrazioneSdk sdk = new ClsIntegrazioneSdk();
            string barcode = "", errori = "";

            Assert.True(sdk.CosruisciStringaPerBarcode_Commesse(42, ref barcode, ref errori), errori);
            Assert.Equal("PRIRITORCM000000042", barcode);

            string oggetto = "";
            bool trovato = false;
            Assert.True(sdk.GetCodiceOggettoGestionaleDatoCodiceBarcode(barcode.Substring(8, 2), ref oggetto, ref trovato));
            Assert.True(trovato);
            Assert.Equal("COMMESSE", oggetto);
        }

        // S18: an object kind with no row in Barcode_CodificaOggetti gives no barcode.
        [Fact]
        public void Barcode_OggettoSenzaCodifica_Rifiutato()
        {
            string barcode = "", errori = "";

            Assert.False(new ClsIntegrazioneSdk().CosruisciStringaPerBarcode_Agenti(7, ref barcode, ref errori));

            Assert.Equal("", barcode);
            Assert.Equal("Non trovata la stringa barcode che identifica l'oggetto", errori);
        }

        // S12: each call hands out the next negative progressive (the "BN" counter the database starts at 0).
        [Fact]
        public void SDKGetMinValueBN_ProgressivoNegativoDecrescente()
        {
            int primo, secondo;
            string msg;

            Assert.True(ClsIntegrazioneSdk.SDKGetMinValueBN(out primo, out msg), msg);
            Assert.True(ClsIntegrazioneSdk.SDKGetMinValueBN(out secondo, out msg), msg);

            Assert.True(primo < 0);
            Assert.Equal(primo - 1, secondo);
            Assert.Equal(secondo, DB.Progressivi.GetByPk("BN", 0).Progressivo);
        }

        // S16: the dossier linked to a job is found by the job's code, then locked; a job with no link gives 0.
        [Fact]
        public void Fascicolo_TrovatoDaCommessaEBloccato()
        {
            TestaFascicolo fascicolo = new TestaFascicolo(null) { Descrizione = "Commessa 77", DataApertura = DateTime.Today };
            Assert.Equal(1, fascicolo.Insert());
            Assert.Equal(1, new DB.BUS_FascicoliAutomatici { CodFascicolo = fascicolo.Codice, codditt = "DEFAULT", AziendaBusiness = "AZ", co_comme = 77 }.Insert());
            ClsIntegrazioneSdk sdk = new ClsIntegrazioneSdk();
            int codice = 0;
            string errore = "";

            Assert.True(sdk.GetCodiceFascicoloByCodiceCommessa("DEFAULT", "AZ", 77, ref codice, ref errore), errore);
            Assert.Equal(fascicolo.Codice.Value, codice);
            Assert.True(sdk.GetCodiceFascicoloByCodiceCommessa("DEFAULT", "AZ", 78, ref codice, ref errore), errore);
            Assert.Equal(0, codice);

            Assert.True(sdk.SetBloccoFascicolo(fascicolo.Codice.Value, true, ref errore), errore);
            Assert.Equal("S", DB.Fascicoli_Testa.GetByPk(fascicolo.Codice.Value).Blocco);
        }

        // S13 (Ctx): deleting the data of an ERP job keeps its dossier when the caller asks to keep it, and deletes it otherwise.
        [Fact]
        public void Cancellazione_FascicoloTenutoSeNonRichiesto()
        {
            TestaFascicolo fascicolo = new TestaFascicolo(null) { Descrizione = "Commessa 91", DataApertura = DateTime.Today };
            Assert.Equal(1, fascicolo.Insert());
            Assert.Equal(1, new DB.BUS_FascicoliAutomatici { CodFascicolo = fascicolo.Codice, codditt = "D9", AziendaBusiness = "AZ", co_comme = 91 }.Insert());
            ClsBusSalvataggio bus = new ClsBusSalvataggio { AziendaBus = "AZ", DittaBUS = "D9", UtenteBUS = "admin_erp", CodiceOggetto = "COMMESSE",
                ListaInfoSalvataggio = new System.Collections.Generic.List<ClsInfoSalvataggio> { new ClsInfoSalvataggio { bPrincipale = true,
                    ListCampiValore = new System.Collections.Generic.Dictionary<string, string> { { "codditt", "D9" }, { "co_comme", "91" } } } } };
            string msg = "";
            bool esito = true;

            Assert.True(ClsIntegrazioneSdk.Cancellazione(bus, ref msg, ref esito, true, false), msg + LoginSdkTests.Messaggi());
            Assert.NotNull(DB.Fascicoli_Testa.GetByPk(fascicolo.Codice.Value));

            Assert.True(ClsIntegrazioneSdk.Cancellazione(bus, ref msg, ref esito, true, true), msg + LoginSdkTests.Messaggi());
            Assert.Null(DB.Fascicoli_Testa.GetByPk(fascicolo.Codice.Value));
        }

        // S4 (M-Int): company and user are mapped to ERP identities, but the archiving login is refused,
        // since the integration module is not enabled on this computer; nothing is archived.
        [Fact]
        public void SDKIndicizzazioneAutomatica_ModuloNonAbilitato_Rifiutato()
        {
            ControlliXmlTests.IdentitaErp();
            string file = Path.Combine(Path.GetTempPath(), "sdk-ordine.txt");
            File.WriteAllText(file, "ordine");
            ClsBusSalvataggio bus = new ClsBusSalvataggio { AziendaBus = "AZ", DittaBUS = "D1", UtenteBUS = "admin_erp", CodiceOggetto = "ORDINI" };
            int idDoc;
            string msg;
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;

            Assert.False(new ClsIntegrazioneSdk().SDKIndicizzazioneAutomatica(bus, file, false, 0, out idDoc, out msg));

            Assert.Equal(-1, idDoc);
            Assert.Contains("non abilitato su questo computer", LoginSdkTests.Messaggi());
        }
    }
}
