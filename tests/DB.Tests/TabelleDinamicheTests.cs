/*
 * Exercises the dynamic-table layer against the SQL Server test database: base tables T_<name> and
 * category tables P_<name> are created from field definitions, filled, updated, read through
 * filters and dropped. Campo builds an alphanumeric field definition, CreaTabella appends the
 * standard fields and creates the table, FiltroCodice builds a key filter, and Valori pairs values
 * with fields by position. Each test depends on the state left by its own earlier steps, so the
 * order of its statements matters.
 */
using System.Collections.Generic;
using System.Data;
using DB;
using Utility;
using Xunit;

namespace DB.Tests
{
    /// <summary>D3: dynamic base tables T_&lt;name&gt; made and filled through EntityDinamica, as ClsTabellaBase calls it.</summary>
    [Collection("SqlServer")]
    public class TabelleDinamicheTests
    {
        /// <summary>
        /// Flags are "S"/"N" strings. Every field made here is type "A", mandatory, visible, not
        /// unique and not auto-incrementing, and only chiave sets the primary key flag.
        /// </summary>
        private static CampiTabella Campo(string nome, short lunghezza, bool chiave, string valDefault)
        {
            return new CampiTabella { Nome = nome, Tipo = "A", Lunghezza = lunghezza, ChiavePrimaria = chiave ? "S" : "N", ValDefault = valDefault,
                                      Obbligatorio = "S", Univoco = "N", Visibile = "S", Autoincrementante = "N" };
        }

        // A base table shared by all companies (Generale = "S"), with the system field Importato defaulting to "N".
        private static Tabelle CreaTabella(string nome, List<CampiTabella> campi)
        {
            // The standard fields are appended after whatever the caller already put in campi, so
            // the list passed in is changed and its order is what Valori relies on. With an empty
            // list Codice is campi[0]; with one extra field it becomes campi[1].
            var tabella = new Tabelle { Codice = Tabelle.GetProgressivo(), Descrizione = nome, Generale = "S", CaricamentoAutomaticoDatiInCategorie = "N", Schedulazione = "N" };
            campi.Add(Campo("Codice", 10, true, null));
            campi.Add(Campo("Descrizione", 50, false, null));
            campi.Add(Campo("Importato", 1, false, "N"));
            string errore;
            // The error text is the assertion message, so a failed creation shows its reason.
            Assert.True(EntityDinamica.CreaNuovaTabellaBase(tabella, campi, new List<DirittiGruppi>(), new List<DirittiDitta>(), out errore), errore);
            return tabella;
        }

        private static List<ClsFiltroGenerico> FiltroCodice(string codice)
        {
            // One equality filter on Codice, of alphanumeric type.
            return new List<ClsFiltroGenerico> { new ClsFiltroGenerico { NomeFiltro = "Codice", Operatore = "=", Tipo = Tipo.GetTipoGenericByLettera("A"), Valore = codice } };
        }

        private static List<ClsValoriCorpoTabellaBase> Valori(List<CampiTabella> campi, params string[] valori)
        {
            var lista = new List<ClsValoriCorpoTabellaBase>();
            // Value i goes to field campi[i]. Fields past the last value get no entry, and more
            // values than fields throw ArgumentOutOfRangeException.
            for (int i = 0; i < valori.Length; i++)
                lista.Add(new ClsValoriCorpoTabellaBase { RecordCampiTabella = campi[i], Valore = valori[i] });
            return lista;
        }

        // D3: CreaNuovaTabellaBase creates T_<name>; a row is inserted, updated through a filter and read back by GetTabellaBase.
        [Fact]
        public void TabellaBase_CreaInserisceAggiornaRilegge()
        {
            var campi = new List<CampiTabella>();
            // campi now holds Codice, Descrizione, Importato.
            int codice = CreaTabella("Clienti", campi).Codice.Value;
            Assert.True(EntityDinamica.IsTabellaEsistente("T_Clienti"));

            // Only Codice and Descrizione get values, so Importato takes its default.
            Assert.Equal(1, EntityDinamica.InsertTabDinamicaTabelleBase(codice, Valori(campi, "C001", "Rossi")));
            Assert.Equal(1, EntityDinamica.InsertTabDinamicaTabelleBase(codice, Valori(campi, "C002", "Verdi")));
            // The filter matches only C001, so one row changes and C002 keeps "Verdi".
            Assert.Equal(1, EntityDinamica.UpdateTabDinamica(codice, Valori(campi, "C001", "Rossi Spa"), FiltroCodice("C001")));

            string errore;
            // Filtered on C001 and ordered by Codice; errors come back through errore rather than
            // as exceptions.
            DataTable dati = EntityDinamica.GetTabellaBase(false, codice, FiltroCodice("C001"), " AND ", new[] { "Codice" }, out errore);

            Assert.Equal("", errore);
            DataRow riga = (DataRow)Assert.Single(dati.Rows);
            Assert.Equal("Rossi Spa", riga["Descrizione"]);
            // Importato was never given a value, so this "N" comes from the column default set in
            // CreaTabella.
            Assert.Equal("N", riga["Importato"]);

            // ModificaTabellaBase renaming a field keeps its values under the new name
            campi[1].Nome = "RagioneSociale";
            // The definition is reloaded by key and passed with the edited list, where campi[1] is
            // the former Descrizione.
            Assert.True(EntityDinamica.ModificaTabellaBase(Tabelle.GetByPk(codice), campi, new List<DirittiGruppi>(), new List<DirittiDitta>(), out errore), errore);
            dati = EntityDinamica.GetTabellaBase(false, codice, FiltroCodice("C001"), " AND ", new[] { "Codice" }, out errore);
            Assert.Equal("Rossi Spa", ((DataRow)Assert.Single(dati.Rows))["RagioneSociale"]);
        }

        // D3: EliminaTabellaBase refuses a table that still has rows; after DeleteTabDinamicaTabBase empties it, it drops it.
        [Fact]
        public void EliminaTabellaBase_SoloSeVuota()
        {
            var campi = new List<CampiTabella>();
            Tabelle tabella = CreaTabella("Fornitori", campi);
            int codice = tabella.Codice.Value;
            EntityDinamica.InsertTabDinamicaTabelleBase(codice, Valori(campi, "F001", "Bianchi"));
            string errore;

            // This call takes DirittiDitta before DirittiGruppi, the reverse of
            // CreaNuovaTabellaBase. With F001 still present it returns false.
            Assert.False(EntityDinamica.EliminaTabellaBase(false, tabella, campi, new List<DirittiDitta>(), new List<DirittiGruppi>(), out errore));
            Assert.Contains("Esistono record", errore);

            // Emptying the table is what lets the next EliminaTabellaBase succeed.
            Assert.Equal(1, EntityDinamica.DeleteTabDinamicaTabBase(codice, FiltroCodice("F001")));
            Assert.True(EntityDinamica.EliminaTabellaBase(false, tabella, campi, new List<DirittiDitta>(), new List<DirittiGruppi>(), out errore), errore);
            Assert.False(EntityDinamica.IsTabellaEsistente("T_Fornitori"));
            // Both the physical table and its Tabelle definition are gone.
            Assert.Null(Tabelle.GetByPk(codice));

            // a table's company delete command removes only that company's rows
            var campiDitta = new List<CampiTabella> { Campo("CodiceDitta", 10, true, null) };
            // campiDitta becomes CodiceDitta, Codice, Descrizione, Importato. Valori(campiDitta,
            // "D1", "A001") therefore sets CodiceDitta to D1 and Codice to A001, so the two rows
            // differ only by company.
            Tabelle agenti = CreaTabella("Agenti", campiDitta);
            foreach (string ditta in new[] { "D1", "D2" })
                EntityDinamica.InsertTabDinamicaTabelleBase(agenti.Codice.Value, Valori(campiDitta, ditta, "A001"));
            Assert.Equal(1, BranotorSql.ExecuteNonQuery(agenti.GetDeleteCommand("D1")));
            // After the D1 row is deleted, the count for prefix T_ and name Agenti finds only the
            // D2 row.
            Assert.Equal(1, EntityDinamica.GetNumeroRecordTabellaDinamica(ClsStrutture.Prefisso.T_, "Agenti"));
        }
            // D3: EseguiSalvataggioCategoria (Insert) creates P_<name>; a document row is inserted, read back by GetCategoria
        // (visibility not applied) and deleted by DeleteTabDinamicaCategorie. Before it the form has no fields: highest position 0.
        [Fact]
        public void Categoria_CreaInserisceRilegge()
        {
            const int codice = 901;
            var testata = new TestataProspettiva { Codice = codice, Descrizione = "Fatture", Versioning = "N" };
            var campi = new List<StrutturaProspettive>
            {
                new StrutturaProspettive { Nome = "IdCampo", Tipo = "N", Lunghezza = 9, ChiavePrimaria = "S" },
                new StrutturaProspettive { Nome = "NumeroFattura", Tipo = "A", Lunghezza = 20, ChiavePrimaria = "N" },
                new StrutturaProspettive { Nome = "PathFile", Tipo = "A", Lunghezza = 255, ChiavePrimaria = "N" },
                new StrutturaProspettive { Nome = "CodiceDitta", Tipo = "A", Lunghezza = 10, ChiavePrimaria = "N" }
            };
            string errore = null;
            // Checked before the save, while form 901 has no fields yet.
            Assert.Equal(0, StrutturaProspettive.GetPosizioneMassima(codice));
            Assert.True(EntityDinamica.EseguiSalvataggioCategoria(ClsStrutture.enumOperazione.Insert, testata, campi, null, null, null, null, null, null, null, ref errore), errore);
            // The table is named from Descrizione, not from the code 901.
            Assert.True(EntityDinamica.IsTabellaEsistente("P_Fatture"));

            // Only IdCampo and NumeroFattura get values; PathFile and CodiceDitta are left out of
            // the insert.
            var valori = new List<ClsValoriCorpoCategoria>
            {
                new ClsValoriCorpoCategoria { RecordStutturaProspettive = campi[0], Valore = "1" },
                new ClsValoriCorpoCategoria { RecordStutturaProspettive = campi[1], Valore = "FT-2024/7" }
            };
            Assert.Equal(1, EntityDinamica.InsertTabDinamicaCategorie(1, codice, valori));
            var filtro = new List<ClsFiltroGenerico> { new ClsFiltroGenerico { NomeFiltro = "NumeroFattura", Operatore = "=", Tipo = Tipo.GetTipoGenericByLettera("A"), Valore = "FT-2024/7" } };

            DataTable dati = EntityDinamica.GetCategoria(false, 0, codice, filtro, null, "", " AND ", true, "admin", codice, out errore);

            // The boxed value must equal the int 1, so IdCampo reads back as an Int32.
            Assert.Equal(1, ((DataRow)Assert.Single(dati.Rows))["IdCampo"]);
            // a value with an apostrophe is found by its own filter (its quote doubled once, not twice)
            var filtroApice = new List<ClsFiltroGenerico> { new ClsFiltroGenerico { NomeFiltro = "NumeroFattura", Operatore = "=", Tipo = Tipo.GetTipoGenericByLettera("A"), Valore = "FT-D'Amico/8" } };
            // The value list is reused with key 2, so this row does not collide with the first.
            valori[0].Valore = "2"; valori[1].Valore = "FT-D'Amico/8";
            Assert.Equal(1, EntityDinamica.InsertTabDinamicaCategorie(2, codice, valori));
            Assert.Single(EntityDinamica.GetCategoria(false, 0, codice, filtroApice, null, "", " AND ", true, "admin", codice, out errore).Rows);
            Assert.Equal(1, EntityDinamica.DeleteTabDinamicaCategorie(codice, filtroApice));
            Assert.Equal(1, EntityDinamica.DeleteTabDinamicaCategorie(codice, filtro));
            // A null filter selects every row, so an empty result shows that both deletes worked.
            Assert.Empty(EntityDinamica.GetCategoria(false, 0, codice, null, null, "", " AND ", true, "admin", codice, out errore).Rows);

            // deleting the category removes the company's rows
            valori.Add(new ClsValoriCorpoCategoria { RecordStutturaProspettive = campi[3], Valore = "D1" });
            // Key 2 is free again because the apostrophe row was deleted; this row now carries
            // CodiceDitta D1.
            Assert.Equal(1, EntityDinamica.InsertTabDinamicaCategorie(2, codice, valori));
            Assert.True(EntityDinamica.EliminaCategoria("D1", testata, campi, new List<DirittiDitta>(), new List<DirittiGruppi>(), new List<RegolaNomeFile>(), new List<UtenteVisibilita>(), null, new List<AS_CampiCategorie>(), new List<ClsBarcodeMappatura>(), out errore), errore);
            Assert.Empty(EntityDinamica.GetCategoria(false, 0, codice, null, null, "", " AND ", true, "admin", codice, out errore).Rows);

            // the older creation path (CreaNuovaCategoriaOld) makes the table with its key ...
            var campiVecchi = new List<StrutturaProspettive>
            {
                new StrutturaProspettive { Nome = "IdCampo", Descrizione = "Id", Tipo = "N", Lunghezza = 9, ChiavePrimaria = "S" },
                new StrutturaProspettive { Nome = "Numero", Descrizione = "Numero", Tipo = "A", Lunghezza = 20, ChiavePrimaria = "N" },
                new StrutturaProspettive { Nome = "Note", Descrizione = "Note", Tipo = "A", Lunghezza = 20, ChiavePrimaria = "N" }
            };
            // Form 902 is separate from 901, so P_Vecchie shares no rows with P_Fatture.
            Assert.True(EntityDinamica.CreaNuovaCategoriaOld(new TestataProspettiva { Codice = 902, Descrizione = "Vecchie", Versioning = "N" }, campiVecchi,
                new List<DirittiGruppi>(), new List<DirittiDitta>(), null, null, out errore), errore);
            Assert.True(EntityDinamica.IsTabellaEsistente("P_Vecchie"));
            // ... and every field has its default: a row given only its key is stored
            Assert.Equal(1, EntityDinamica.InsertTabDinamicaCategorie(1, 902, new List<ClsValoriCorpoCategoria> { new ClsValoriCorpoCategoria { RecordStutturaProspettive = campiVecchi[0], Valore = "1" } }));
        }
    }
}
