using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// F20 search of archived documents by a field value and F30 lookup by an ERP record key, on a
    /// database of its own made by ClsGestioneDB.CreaNuovoDatabase (same approach as ArchivioDocumentiTests).
    /// </summary>
    [Collection("Messaggi")]
    public class RicercaDocumentiTests
    {
        private const string Database = "BF_Ricerca";
        private readonly SqlServerStandIn _server;
        private static string _archivio;
        private static int _categoria;
        private static int _idDocumento;

        public RicercaDocumentiTests(SqlServerStandIn server)
        {
            _server = server;
            _archivio = _server.ApriArchivio(Database);
            if (_categoria == 0)
                ArchiviaFattura();
        }

        // One category "Fatture" with the fields Cliente and DataDoc and one document of client "Rossi" of 5 March 2024.
        private void ArchiviaFattura()
        {
            ClsCategoria cat = new ClsCategoria(null);
            cat.TestataCAT.Descrizione = "Fatture";
            cat.RegolaNomeFile = new List<ClsRegolaNomeFile>();
            cat.UtenteVisibilita = new List<ClsUtenteVisibilita>();
            cat.CorpoCAT = new List<CorpoCategoria>
            {
                new CorpoCategoria(null) { Nome = "Cliente", Descrizione = "Cliente", Tipo = "A", Lunghezza = 50, Posizione = 1, Visibile = true, ValDefault = "" },
                new CorpoCategoria(null) { Nome = "DataDoc", Descrizione = "Data", Tipo = "D", Lunghezza = 10, Posizione = 2, Visibile = true, ValDefault = "01/01/1900" }
            };
            Assert.True(cat.SalvaCategoria(ClsStrutture.enumOperazione.Insert), SqlServerStandIn.Messaggi());
            TestaCategoria testa = null;
            Assert.True(TestaCategoria.GetByDescrizione("Fatture", ref testa));

            string sorgente = Path.Combine(_archivio, "fattura.txt");
            File.WriteAllText(sorgente, "contenuto");
            ClsDocumento doc = ClsDocumento.GetDocumentoById(testa.Codice.Value, 0);
            doc.LoadStreamFromfile(sorgente);
            doc.SetNomeFile("fattura.txt");
            doc.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Cliente").Valore = "Rossi";
            doc.ValoriCorpo.Find(v => v.CorpoCat.Nome == "DataDoc").Valore = "2024-03-05";
            Assert.True(doc.SalvaDocumento(), SqlServerStandIn.Messaggi());
            _idDocumento = doc.IdDocumento.Value;
            _categoria = testa.Codice.Value;
        }

        private static List<ClsFiltroGenerico> FiltroCliente(string valore)
        {
            return new List<ClsFiltroGenerico>
            {
                new ClsFiltroGenerico { NomeFiltro = "Cliente", Tipo = Tipo.GetTipoGenericByLettera("A"), Operatore = "=", Valore = valore }
            };
        }

        // F20: the filter on a field value finds the archived document; a value nobody has finds nothing.
        [Fact]
        public void GetListaDocumenti_FiltroPerValoreCampo()
        {
            List<int> trovati = ClsDocumento.GetListaDocumenti(_categoria, FiltroCliente("Rossi"));
            Assert.True(trovati != null, SqlServerStandIn.Messaggi());
            Assert.Equal(new List<int> { _idDocumento }, trovati);

            List<int> nessuno = ClsDocumento.GetListaDocumenti(_categoria, FiltroCliente("Verdi"));
            Assert.True(nessuno != null, SqlServerStandIn.Messaggi());
            Assert.Empty(nessuno);
        }

        // F20: a date range ("da" … to) finds the document dated inside it; a range that ends the day before finds nothing.
        [Fact]
        public void GetListaDocumenti_FiltroPerIntervalloDate()
        {
            Func<string, string, List<ClsFiltroGenerico>> periodo = (da, a) => new List<ClsFiltroGenerico>
            {
                new ClsFiltroGenerico { NomeFiltro = "DataDoc", Tipo = Tipo.GetTipoGenericByLettera("D"), Operatore = "da", Valore = da, Valore2 = a }
            };

            List<int> trovati = ClsDocumento.GetListaDocumenti(_categoria, periodo("2024-03-01", "2024-03-31"));
            Assert.True(trovati != null, SqlServerStandIn.Messaggi());
            Assert.Equal(new List<int> { _idDocumento }, trovati);

            List<int> nessuno = ClsDocumento.GetListaDocumenti(_categoria, periodo("2024-02-01", "2024-03-04"));
            Assert.True(nessuno != null, SqlServerStandIn.Messaggi());
            Assert.Empty(nessuno);

            // with no lower bound (first value empty or missing) it finds the documents up to its end
            Assert.Equal(new List<int> { _idDocumento }, ClsDocumento.GetListaDocumenti(_categoria, periodo("", "2024-03-31")));
            Assert.Equal(new List<int>(), ClsDocumento.GetListaDocumenti(_categoria, periodo(null, "2024-03-04")));

            // after another filter, with no lower bound, it finds that filter's documents up to its end
            List<ClsFiltroGenerico> clienteEPeriodo = FiltroCliente("Rossi");
            clienteEPeriodo.AddRange(periodo("", "2024-03-31"));
            Assert.Equal(new List<int> { _idDocumento }, ClsDocumento.GetListaDocumenti(_categoria, clienteEPeriodo));
        }

        // F20: the category grid, plain or paged, read through the same filter gives the document's row, or no rows.
        [Fact]
        public void GetRecordCategoria_FiltroPerValoreCampo()
        {
            ClsCategoria cat = new ClsCategoria(null);
            Assert.True(cat.ValorizzaClasseCategoriaByCodice(_categoria), SqlServerStandIn.Messaggi());

            var righe = cat.GetRecordCategoria(false, 0, FiltroCliente("Rossi"), " AND ");
            Assert.True(righe != null, SqlServerStandIn.Messaggi());
            Assert.Equal(1, righe.Rows.Count);
            Assert.Equal(_idDocumento, Convert.ToInt32(righe.Rows[0]["IdCampo"]));

            Assert.Equal(0, cat.GetRecordCategoria(false, 0, FiltroCliente("Verdi"), " AND ").Rows.Count);

            // the paged grid takes its row limit from the settings row (Parametri id 0) and gives the same row
            var pagina = cat.GetRecordCategoria(true, 0, FiltroCliente("Rossi"), " AND ");
            Assert.True(pagina != null, SqlServerStandIn.Messaggi());
            Assert.Equal(_idDocumento, Convert.ToInt32(Assert.Single(pagina.Rows.Cast<System.Data.DataRow>())["IdCampo"]));
        }

        // F20 ERP schema browsing: the columns of an ERP table, read through a BUS_Connessioni row that points at
        // another database of the stand-in, with their type and, for character columns only, their length.
        [Fact]
        public void GetAllCololumns_ColonneDellaTabellaErp()
        {
            if (_server.DatabaseErp("ERP1", "Erp_Ricerca"))
                BranotorSql.ExecuteNonQuery(new System.Data.SqlClient.SqlCommand("CREATE TABLE anagra (an_conto int, an_descr1 varchar(50))"), "ERP1");

            ClsFiltro.clsFiltro_Collection colonne = new ClsFiltro(null).GetAllCololumns("ERP1", "anagra");

            Assert.True(colonne != null, SqlServerStandIn.Messaggi());
            Assert.Equal(new[] { "an_conto int ", "an_descr1 varchar 50" }, colonne.Select(c => c.Codice + " " + c.Descrizione + " " + c.tipo).ToArray());
        }

        private static ClsInfoBus ChiaveCliente(string conto)
        {
            return new ClsInfoBus(null)
            {
                AziendaBus = "AZ1",
                DittaBUS = "D1",
                ListaInfoSalvataggio = new List<ClsInfoSalvataggio>
                {
                    new ClsInfoSalvataggio
                    {
                        bPrincipale = true,
                        ListCampiValore = new Dictionary<string, string> { { "codditt", "D1" }, { "AziendaBusiness", "AZ1" }, { "an_conto", conto } }
                    }
                }
            };
        }

        // F30: the document linked to an ERP record key is found by that key; another key finds nothing;
        // listing the key's main fields without company fields leaves the key itself whole.
        [Fact]
        public void InfoBus_DocumentoCollegatoTrovatoPerChiave()
        {
            string errore;
            Assert.True(ChiaveCliente("1001").salva(_idDocumento, _categoria, out errore), errore);

            Dictionary<int, List<int>> trovati = ChiaveCliente("1001").GetRicercaDocumenti(true);
            Assert.Equal(new List<int> { _idDocumento }, trovati[_categoria]);
            Assert.Equal("1001", ClsInfoBus.Get(_idDocumento, _categoria).ListaInfoSalvataggio.Single().ListCampiValore["an_conto"]);

            Assert.Empty(ChiaveCliente("9999").GetRicercaDocumenti(true));
            // a key without main fields, searched among the main rows, finds the document's main row
            Assert.NotEmpty(new ClsInfoBus(null) { ListaInfoSalvataggio = new List<ClsInfoSalvataggio>() }.GetIdRicercaPrincipali(true, _categoria, _idDocumento));
            // a user without rights on the category gets the link rows of the documents his visibility shows him
            _server.Scalare(Database, "INSERT INTO UtenteVisibilita (CodCategoria, CodCampo, CodUtente, ValoreAttributo, Operatore, Lettura) SELECT CodScheda, NumCampo, 'Bianchi', 'Rossi', '=', 'S' FROM StrutturaProspettive WHERE Nome = 'Cliente' AND CodScheda = " + _categoria);
            // ... and not the key's link in another category whose record has the same number
            _server.Scalare(Database, "INSERT INTO TestataProspettiva (Codice, Descrizione) VALUES (99, 'Altra')");
            _server.Scalare(Database, "INSERT INTO BUS_SalvataggioDoc (Id, CodiceCategoria, ChiaveRecordCategoria, Principale, an_conto) SELECT MAX(Id) + 1, 99, " + _idDocumento + ", 'S', 1001 FROM BUS_SalvataggioDoc");
            var chiave1001 = new Dictionary<string, string> { { "an_conto", "1001" } };
            var righe = new DB.DB_InfoBus().GetBusDocRicerca("an_conto=@an_conto", chiave1001, false, "S", "DEFAULT", "Bianchi", false);
            Assert.Equal(_idDocumento, Convert.ToInt32(Assert.Single(righe.Rows.Cast<System.Data.DataRow>())["ChiaveRecordCategoria"]));
            Assert.Equal(new[] { _categoria }, new DB.DB_InfoBus().GetListaDocumentiRicerca("an_conto=@an_conto", chiave1001, false, "S", false, false, null, "DEFAULT", "Bianchi", false, false).Keys);
            // a visibility value with an apostrophe has its quotes doubled once
            _server.Scalare(Database, "INSERT INTO UtenteVisibilita (CodCategoria, CodCampo, CodUtente, ValoreAttributo, Operatore, Lettura) SELECT CodScheda, NumCampo, 'Neri', 'D''Amico', '=', 'S' FROM StrutturaProspettive WHERE Nome = 'Cliente' AND CodScheda = " + _categoria);
            Assert.Contains("'D''Amico'", DB.EntityDinamica.EstraiWhereVisibilitaEstesa("Neri", _categoria, false, ClsStrutture.enumPermessi.visualizza));

            // a prima-nota object finds the category of its link for any series and register
            Assert.Equal(1, new DB.BUS_LinkOggettiCategorie { AziendaBusiness = "AZP", CodOggetto = "PRIMA_NOTA", ProgressivoTipo = 0, CodCategoria = _categoria, TipologiaOggetto = "P",
                Serie = "*", Registro = "*", FiltroWhere = "" }.Insert());
            string serie, registro;
            var primaNota = new ClsInfoBus(null) { AziendaBus = "AZP", CodiceOggetto = "PRIMA_NOTA", TipoOggetto = "P", Serie = "A", Registro = "R" };
            Assert.Equal(new List<int> { _categoria }, primaNota.GetCategorieArchiviazione(out serie, out registro, false, false, true));

            ClsInfoBus chiave = ChiaveCliente("1001");
            Assert.Equal(new[] { "an_conto" }, chiave.GetElencoCampiPrincipali().Keys.ToArray());
            Assert.Equal(3, chiave.ListaInfoSalvataggio[0].ListCampiValore.Count);
        }

        // F21: the mapping check refuses an ERP key with a field that BUS_SalvataggioDoc does not have, and names it.
        [Fact]
        public void ControllaMappatura_CampoChiaveInesistente_Rifiutata()
        {
            ClsInfoBus chiave = ChiaveCliente("1001");
            chiave.ListaInfoSalvataggio[0].ListCampiValore["campo_inesistente"] = "X";
            string errore;

            Assert.True(new ClsDocumento(null).ControllaMappatura(ChiaveCliente("1001"), false, out errore), errore);
            Assert.False(new ClsDocumento(null).ControllaMappatura(chiave, false, out errore));
            Assert.Equal("Campi di associazione non trovati: campo_inesistente", errore);
        }

        // S10: a document linked to an article under the ERP company (BUS_Ditte DEFAULT -> D1) is found by that article.
        [Fact]
        public void Filtro_ArticoloCollegato_TrovatoNellaDittaErp()
        {
            _server.Scalare(Database, "INSERT INTO BUS_Ditte (DittaBed, AziendaBusiness, DittaBusiness) VALUES ('DEFAULT', 'AZ1', 'D1')");
            ClsInfoBus chiave = ChiaveCliente("3001");
            chiave.ListaInfoSalvataggio[0].ListCampiValore["ar_codart"] = "ART1";
            string errore;
            Assert.True(chiave.salva(_idDocumento, _categoria, out errore), errore);

            Assert.Equal(_idDocumento, ClsFiltro.GetListaDocumentiByCategoriaByCodArticoloNoFascicolo("AZ1", "D1", "ART1", _categoria, false).Single().idDocumento);
            Assert.Equal(1, ClsFiltro.GetCategorieWithCountDoc("ART1").Single().numDocInCat);
        }

        // F31: a deferred-association log row keeps its run id, row and type, and GetByPk and GetByPkEsito read them back.
        [Fact]
        public void DiffLog_SalvaERilegge()
        {
            var log = new clsDiff_log { Id_Elab = 7, NRiga = 1, TipoElab = "AD", DataElab = DateTime.Today, Utente = "Admin", Esito = "OK", CodCategoria = _categoria, DittaBusiness = "D1" };
            Assert.True(log.salva());

            clsDiff_log letto = clsDiff_log.GetByPk("D1", 7).Single();
            Assert.Equal(7, letto.Id_Elab);
            Assert.Equal(1, letto.NRiga);
            Assert.Equal("AD", letto.TipoElab);
            Assert.Equal(7, clsDiff_log.GetByPkEsito("D1", 7, "OK").Single().Id_Elab);
        }

        // F29: with a link for any series and register and one for the object's own series, the
        // automatic dossier check takes the series link.
        [Fact]
        public void FascicolazioneAutomatica_LinkDiSeriePrimaDelGenerico()
        {
            foreach (string serie in new[] { "*", "A" })
                Assert.Equal(1, new DB.BUS_LinkOggettiCategorie { AziendaBusiness = "AZF", CodOggetto = "ORDINI", ProgressivoTipo = 0, CodCategoria = _categoria, TipologiaOggetto = "O",
                    Serie = serie, Registro = "*", FascicoloAutomatico = "S", FiltroWhere = "", TabellaGestionale = "serie " + serie }.Insert());
            int idWorkFlow;
            string tabella, filtroWhere;
            bool contabilizzazione;

            Assert.True(ClsBUSLinkOggettiCategorie.FascicolazioneAutomaticaPossibile("AZF", "ORDINI", "O", "A", "R", new Dictionary<string, string>(),
                out idWorkFlow, out tabella, out filtroWhere, out contabilizzazione), SqlServerStandIn.Messaggi());
            Assert.Equal("serie A", tabella);

            // the ERP table of the link with a given progressive comes back to the caller
            if (_server.DatabaseErp("ERP1", "Erp_Ricerca"))
                BranotorSql.ExecuteNonQuery(new System.Data.SqlClient.SqlCommand("CREATE TABLE anagra (an_conto int, an_descr1 varchar(50))"), "ERP1");
            Assert.Equal(1, new DB.BUS_LinkOggettiCategorie { AziendaBusiness = "ERP1", CodOggetto = "CLIENTI", ProgressivoTipo = 3, CodCategoria = _categoria, TipologiaOggetto = "O",
                Serie = "*", Registro = "*", FascicoloAutomatico = "N", FiltroWhere = "", TabellaGestionale = "anagra" }.Insert());
            bool trovata;
            Assert.True(ClsTestaAssociazioneCategoriaGestionale.GetTabellaGestionalePerRecuperoDatiTipo("ERP1", "CLIENTI", 3, _categoria, "*", "*", "", false, out trovata, out tabella), SqlServerStandIn.Messaggi());
            Assert.Equal("anagra", tabella);
        }

        // F20: a saved search reloaded with its filters applies them (an id nobody has finds nothing).
        [Fact]
        public void RicercaSalvata_RicaricataApplicaIFiltri()
        {
            var ricerca = new ClsRicercaTestata
            {
                Descrizione = "Id inesistente", TipoQuery = "AND",
                collFiltri = new ClsRicercaDettaglio_Collection { new ClsRicercaDettaglio { Tipo = "S", NomeCampoSistema = "IdCampo", Operatore = "=", ValoreRicerca1 = "999999" } }
            };
            Assert.NotEqual(-1, ricerca.Insert());

            ClsRicercaTestata salvata = ClsRicercaTestata.GetByPk(ricerca.IdTestataRicerca.Value);
            salvata.collFiltri = ClsRicercaDettaglio.GetByTestata(salvata.IdTestataRicerca.Value);

            Assert.Equal(0, salvata.EseguiRicerca(true, _categoria, 0).Single().numElementiTrovati);
        }
    }
}
