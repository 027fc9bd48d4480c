using System.Collections.Generic;
using System.Data;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// Pure rules of the framework: no database, messages collected in the list (no message box);
    /// the saves of F27 and F31 and the ERP field list of F29 on a database made by ClsGestioneDB.CreaNuovoDatabase.
    /// </summary>
    [Collection("Messaggi")]
    public class RegoleFrameworkTests
    {
        private const string Database = "BF_Regole";
        private readonly SqlServerStandIn _server;

        public RegoleFrameworkTests(SqlServerStandIn server)
        {
            _server = server;
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
        }

        [Fact]
        public void NomeFile_RifiutaCaratteriNonAmmessi()
        {
            Assert.True(ClsFramework.ValiditaCaratteriCampoAmmessiPerNomeFile("Fattura_2024-01.pdf", "Nome file"));
            foreach (string c in new[] { ",", "[", "]", "'", "!", "\\", "/", ":", "*", "?", "<", ">", "|", "\"" })
                Assert.False(ClsFramework.ValiditaCaratteriCampoAmmessiPerNomeFile("a" + c + "b", "Nome file"));
        }

        [Fact]
        public void Versione_PadLivelliADueCifre()
        {
            Assert.Equal(60100d, ClsFramework.Versione_Double());
            Assert.Equal("6.1.0", ClsFramework.Versione_StringConPunto());
        }

        [Fact]
        public void ValoreCampo_InteroNormalizzatoEAlfanumericoSenzaPipe()
        {
            CorpoCategoria intero = new CorpoCategoria(null) { Nome = "Numero", Descrizione = "Numero", Tipo = Tipo.GetIntero(), Lunghezza = 9 };
            string valRet;
            Assert.True(intero.ValidaValore("007", out valRet));
            Assert.Equal("7", valRet);
            Assert.False(intero.ValidaValore("abc", out valRet));

            CorpoCategoria testo = new CorpoCategoria(null) { Nome = "Note", Descrizione = "Note", Lunghezza = 5 };
            Assert.False(testo.ValidaValore("a|b", out valRet));
            Assert.False(testo.ValidaValore("troppo lungo", out valRet));

            CorpoCategoria obbligatorio = new CorpoCategoria(null) { Nome = "Cliente", Descrizione = "Cliente", Obbligatorio = true };
            Assert.False(obbligatorio.ValidaValore(string.Empty, out valRet));
        }

        // F36: a row of a document type may leave an optional column empty; a required one is refused.
        [Fact]
        public void RigaTipoDocumento_ColonnaFacoltativaVuotaAccettata()
        {
            ClsTipoDocumento tipo = new ClsTipoDocumento(null);
            Assert.True(tipo.ValidaInserimentoRigaTabellaBase(new CorpoTabellaBase(null) { Nome = "Note", Tipo = "A", Obbligatorio = "N", Autoincrementante = "N" }, 1), SqlServerStandIn.Messaggi());
            Assert.False(tipo.ValidaInserimentoRigaTabellaBase(new CorpoTabellaBase(null) { Nome = "Note", Tipo = "A", Obbligatorio = "S", Autoincrementante = "N" }, 1));
        }

        [Fact]
        public void SegmentoBarcode_RegoleAttributoECostante()
        {
            CorpoMappaturaBarcode attributo = new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "A", CodCampo = 3, Inizio = 0, Lunghezza = 4 };
            Assert.True(attributo.Valida(null));

            // the same field twice in the grid of the category
            CorpoMappaturaBarcode doppio = new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "A", CodCampo = 3, Inizio = 4, Lunghezza = 2 };
            Assert.False(attributo.Valida(new List<CorpoMappaturaBarcode> { attributo, doppio }));

            // an attribute takes its value from the barcode; a negative start is refused
            Assert.False(new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "A", CodCampo = 3, Inizio = 0, Lunghezza = 4, Valore = "X" }.Valida(null));
            Assert.False(new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "A", CodCampo = 3, Inizio = -1, Lunghezza = 4 }.Valida(null));

            // a constant needs a value and no field
            Assert.True(new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "C", CodCampo = 0, Valore = "FT" }.Valida(null));
            Assert.False(new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "C", CodCampo = 0 }.Valida(null));
            Assert.False(new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "C", CodCampo = 3, Valore = "FT" }.Valida(null));
            Assert.False(new CorpoMappaturaBarcode(null) { CodCategoria = 5, TipoDato = "a" }.Valida(null));
        }

        [Fact]
        public void ParametriFE_DittaMancanteBloccaAltriErroriSoloSegnalati()
        {
            string errore;
            bool blocca;
            ClsFE_Parametri senzaDitta = new ClsFE_Parametri();
            Assert.False(senzaDitta.Valida(out errore, out blocca));
            Assert.True(blocca);
            Assert.Equal(clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.FE_ERR_DITTAIMPRONTAINF), errore);

            ClsFE_Parametri incompleti = new ClsFE_Parametri { DittaImprontaInf = "D1" };
            Assert.False(incompleti.Valida(out errore, out blocca));
            Assert.False(blocca);
            Assert.Contains(clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.FE_ERR_CEDENTE_IDCODICE), errore);
        }

        // F5: a tolerance over 100 fails the barcode settings; 50 passes.
        [Fact]
        public void ParametriBarcode_TolleranzaFuoriIntervallo_Rifiutata()
        {
            string focus;
            Assert.False(new ClsParametriBarcode { PercentualeTolleranza = 150, CodCategoriaArchiviazioneBarcodeGenerici = 1, ProgressivoBarcodeGenerico = 1 }.ValidaDati(ClsStrutture.enumOperazione.Update, out focus));
            Assert.Contains("compreso tra 0 e 100", SqlServerStandIn.Messaggi());
            Assert.True(new ClsParametriBarcode { PercentualeTolleranza = 50, CodCategoriaArchiviazioneBarcodeGenerici = 1, ProgressivoBarcodeGenerico = 1 }.ValidaDati(ClsStrutture.enumOperazione.Update, out focus));
        }

        // F27: changing the group of an activity that is no longer in WF_Attivita updates no row and fails.
        [Fact]
        public void CambiaGruppo_AttivitaNonPiuPresente_Errore()
        {
            _server.ApriDatabase(Database);
            ClsWF_Attivita attivita = new ClsWF_Attivita { CodiceDitta = "DEFAULT", wmt_Codice = 1, codiceFascicolo = 1, wmc_codice = 1, CodGruppoInCarico = "G1", Stato = "A" };
            Assert.Equal(1, attivita.Insert());
            string errore;
            Assert.True(ClsWF_Attivita_Funzionalita.CambiaGruppo(attivita, new ClsGruppi { CodGruppo = "G2" }, out errore), errore);

            Assert.Equal(1, attivita.Delete());
            Assert.False(ClsWF_Attivita_Funzionalita.CambiaGruppo(attivita, new ClsGruppi { CodGruppo = "G3" }, out errore));
            Assert.NotEqual("", errore);
        }

        // F31: a new schedule saved and then saved again after a change stays one row, with the change; an association header.
        [Fact]
        public void Schedulazione_NuovaSalvataDueVolte_UnaRiga()
        {
            _server.ApriDatabase(Database);
            clsDIFF_Schedulazione schedulazione = new clsDIFF_Schedulazione { id = 0, Login = "Admin", Password = "", DataIni = System.DateTime.Today, DataFine = new System.DateTime(2099, 12, 31),
                                                                              DittaBF = "DEFAULT", OggettoBusiness = "DOC_MAG", ElencoTipiDoc = "B", CodIni = "0", CodFine = "999999999", isNew = true };
            Assert.True(schedulazione.setDIFF_Schedulazione_Save(schedulazione), SqlServerStandIn.Messaggi());
            schedulazione.ElencoTipiDoc = "B;T";
            Assert.True(schedulazione.setDIFF_Schedulazione_Save(schedulazione), SqlServerStandIn.Messaggi());

            clsDIFF_Schedulazione salvata = Assert.Single(schedulazione.GetDIFF_Schedulazione());
            Assert.Equal(schedulazione.id, salvata.id);
            Assert.Equal("B;T", salvata.ElencoTipiDoc);
            Assert.False(schedulazione.isNew);

            // the header of a deferred association: created once; the same header again is refused, not reported as created
            int progressivo;
            Assert.True(ClsDIFF_LinkOggettiCategorie.CreazioneAssociazioneCategorie_OggettiGestionale("DEFAULT", "DOC_MAG", 1, "B", "A", "", false, false, false, out progressivo, "testmag"), SqlServerStandIn.Messaggi());
            Assert.False(ClsDIFF_LinkOggettiCategorie.CreazioneAssociazioneCategorie_OggettiGestionale("DEFAULT", "DOC_MAG", 1, "B", "A", "", false, false, false, out progressivo, "testmag"));
        }

        // F29: a numeric key field that is null in the ERP row is a null test among the conditions and a null among the values.
        [Fact]
        public void CampiOggettiBus_NumeroNullo_TestNull()
        {
            _server.ApriDatabase(Database);
            if (_server.DatabaseErp("AZ_REG", "ERP_Regole"))
            {
                _server.Scalare("ERP_Regole", "CREATE TABLE testord (td_tipork nvarchar(1) NOT NULL, td_anno smallint NOT NULL, td_numord int NULL)");
                _server.Scalare("ERP_Regole", "CREATE TABLE movmag (mm_peso float NULL, mm_volume real NULL, mm_codice nchar(3) NULL, mm_guid uniqueidentifier NULL, mm_data2 datetime2 NULL, mm_prezzo decimal(18,4) NULL, mm_data datetime NULL)");
            }
            ClsBusOggetti oggetto = new ClsBusOggetti { TabellaGestionale = "testord", CampiSalvataggioDoc = "td_tipork,td_anno,td_numord" };
            DataTable righe = new DataTable();
            righe.Columns.Add("td_tipork", typeof(string));
            righe.Columns.Add("td_anno", typeof(short));
            righe.Columns.Add("td_numord", typeof(int));
            DataRow riga = righe.Rows.Add("O", (short)2024, System.DBNull.Value);

            Assert.Equal("td_tipork = 'O' And td_anno = 2024 And td_numord  Is null ",
                         UtilityBF.get_ListFildsOggettiBus(oggetto, UtilityBF.TypeSep.TSAnd, UtilityBF.TypeOperat.Equals, riga, "AZ_REG"));
            Assert.Equal("td_tipork = 'O' , td_anno = 2024 , td_numord = null",
                         UtilityBF.get_ListFildsOggettiBus(oggetto, UtilityBF.TypeSep.TSComma, UtilityBF.TypeOperat.Equals, riga, "AZ_REG"));

            // F29: float, real, nchar, uniqueidentifier and datetime2 key fields get their value after the operator;
            // numbers are written with a point also under a culture with a decimal comma; dates keep their time.
            oggetto = new ClsBusOggetti { TabellaGestionale = "movmag", CampiSalvataggioDoc = "mm_peso,mm_volume,mm_codice,mm_guid,mm_data2,mm_prezzo,mm_data" };
            righe = new DataTable();
            righe.Columns.Add("mm_peso", typeof(double));
            righe.Columns.Add("mm_volume", typeof(float));
            righe.Columns.Add("mm_codice", typeof(string));
            righe.Columns.Add("mm_guid", typeof(System.Guid));
            righe.Columns.Add("mm_data2", typeof(System.DateTime));
            righe.Columns.Add("mm_prezzo", typeof(decimal));
            righe.Columns.Add("mm_data", typeof(System.DateTime));
            riga = righe.Rows.Add(2.5, 1.25f, "A01", new System.Guid("0f8fad5b-d9cb-469f-a165-70867728950e"), new System.DateTime(2024, 3, 5), 12.5m, new System.DateTime(2024, 3, 5, 10, 15, 30));
            System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            try
            {
                Assert.Equal("mm_peso = 2.5 And mm_volume = 1.25 And mm_codice = 'A01' And mm_guid = '0f8fad5b-d9cb-469f-a165-70867728950e' And mm_data2 = '2024-03-05 00:00:00' And mm_prezzo = 12.5 And mm_data = '2024-03-05 10:15:30'",
                             UtilityBF.get_ListFildsOggettiBus(oggetto, UtilityBF.TypeSep.TSAnd, UtilityBF.TypeOperat.Equals, riga, "AZ_REG"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        // F29: a mandatory field of the category not linked to an ERP field is only a warning for the mapping check; a unique one fails it; a linked one passes.
        [Fact]
        public void CorpoAssociazione_CampoObbligatorioNonAssociato_SoloAvviso()
        {
            _server.ApriDatabase(Database);
            _server.Scalare(Database, "INSERT INTO StrutturaProspettive (CodScheda, NumCampo, Nome, Descrizione, Univoco, Obbligatorio, Visibile) VALUES (901, 1, 'Cliente', 'Cliente', 'N', 'S', 'S')");
            ClsCorpoAssociazioneCategoriaGestionale corpo = new ClsCorpoAssociazioneCategoriaGestionale { AziendaBusiness = "AZ_REG", CodOggetto = "ORDINI", ProgressivoTipo = 1, CodCategoria = 901, Serie = "A", Registro = "" };
            Assert.True(corpo.ControllaCorrettezzaCampi1(), SqlServerStandIn.Messaggi());
            _server.Scalare(Database, "UPDATE StrutturaProspettive SET Univoco = 'S' WHERE CodScheda = 901");
            Assert.False(corpo.ControllaCorrettezzaCampi1());
            // once the field is linked, nothing is left unlinked
            _server.Scalare(Database, "INSERT INTO BUS_Link_CampiOggetto_CampiCategoria (AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie, Registro) VALUES ('AZ_REG', 'ORDINI', 1, 901, 'td_conto', 1, 'A', '')");
            Assert.True(corpo.ControllaCorrettezzaCampi1(), SqlServerStandIn.Messaggi());
        }
    }
}
