/*
 * Builds filtered queries over the movmag table and returns the rows as movmag_Collection objects.
 * The constructor sets the base select texts and registers a SqlDbType for each movmag column in
 * an EntityQuery_ColumnSqlDbType map that it hands to the base class. The three GetCollection
 * methods ask the base class for a command, plain or paged, and pass it to movmag.GetByDataReader.
 * One of them also passes a database identifier.
 */
using System.Data;


namespace DB
{
    /// <summary>
    /// Contiene semplici metodi per la generazione dinamica di query filtrate usabili nelle query di inserimento e nel datasource delle griglie.
    /// </summary>
    public class movmag_Query : EntityQuery
    {
        /// <summary>
        /// Same as GetCollection() but passes idDb, together with the command, to a
        /// movmag.GetByDataReader overload that takes it.
        /// </summary>
        public movmag_Collection GetCollection(string idDb)
        {
            return movmag.GetByDataReader(GetSqlCommand(), idDb);
        }
        public movmag_Query()
        {
            // Wrapping the table in a derived table aliased movmag lets text appended to this
            // select refer to columns as movmag.column.
            base.select = "SELECT * FROM (SELECT * FROM movmag) AS movmag";
            // The outer TOP 1 picks a row after a filter placed after this text has run, so the
            // first matching row is chosen.
            base.selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM movmag) AS movmag";
            // Each entry pairs a movmag column name with the SqlDbType used for it. Codes and
            // flags are VarChar, quantities, discounts and percentages are Float, and prices and
            // amounts are Decimal.
            EntityQuery_ColumnSqlDbType columnSqlDbType = new EntityQuery_ColumnSqlDbType();
            columnSqlDbType.Add("codditt", SqlDbType.VarChar); // Ditta 
            columnSqlDbType.Add("mm_tipork", SqlDbType.VarChar); // Tipo Doc. 
            // Years are SmallInt throughout, as are the warehouse, reason and VAT codes, while
            // document and row numbers are Int.
            columnSqlDbType.Add("mm_anno", SqlDbType.SmallInt); // Anno Doc. 
            columnSqlDbType.Add("mm_serie", SqlDbType.VarChar); // Serie Doc. 
            columnSqlDbType.Add("mm_numdoc", SqlDbType.Int); // Num. Doc. 
            columnSqlDbType.Add("mm_riga", SqlDbType.Int); // Num. Riga 
            columnSqlDbType.Add("mm_magaz", SqlDbType.SmallInt); // Magazzino 
            columnSqlDbType.Add("mm_magaz2", SqlDbType.SmallInt); // Magazz. 2 Dest. 
            columnSqlDbType.Add("mm_causale", SqlDbType.SmallInt); // Causale 
            columnSqlDbType.Add("mm_causale2", SqlDbType.SmallInt); // Causale 2 
            columnSqlDbType.Add("mm_codart", SqlDbType.VarChar); // Articolo 
            columnSqlDbType.Add("mm_unmis", SqlDbType.VarChar); // Unita' di Misura 
            columnSqlDbType.Add("mm_descr", SqlDbType.VarChar); // Note riga
            // Colli and quantities are Float while the prices that follow are Decimal, a split
            // kept for every quantity/price pair in the list.
            columnSqlDbType.Add("mm_colli", SqlDbType.Float); // Num. Colli 
            columnSqlDbType.Add("mm_quant", SqlDbType.Float); // Quantita' 
            columnSqlDbType.Add("mm_prezzo", SqlDbType.Decimal); // Prezzo 
            columnSqlDbType.Add("mm_scont1", SqlDbType.Float); // Sconto 1 
            columnSqlDbType.Add("mm_scont2", SqlDbType.Float); // Sconto 2 
            columnSqlDbType.Add("mm_scont3", SqlDbType.Float); // Sconto 3 
            columnSqlDbType.Add("mm_codiva", SqlDbType.SmallInt); // Codice IVA 
            columnSqlDbType.Add("mm_preziva", SqlDbType.Decimal); // Prezzo+IVA val.ISO 
            columnSqlDbType.Add("mm_prezvalc", SqlDbType.Decimal); // Prezzo val.doc. 
            columnSqlDbType.Add("mm_controp", SqlDbType.SmallInt); // Cod. contropartita 
            columnSqlDbType.Add("mm_provv", SqlDbType.Float); // %Provvigioni 
            columnSqlDbType.Add("mm_commen", SqlDbType.Int); // Commessa 
            columnSqlDbType.Add("mm_flelab", SqlDbType.VarChar); // (V/F) Flag elaborato 
            columnSqlDbType.Add("mm_flcom", SqlDbType.VarChar); // (M/P/G) Flag merce/peso/giac 
            columnSqlDbType.Add("mm_flstat", SqlDbType.VarChar); // (B/A/T/F) Flag inv. - bld 
            // The mm_or columns repeat the type/year/series/number/row shape of the document key
            // with the same types. The pr, cl, np and cc groups below follow the same shape, while
            // the ac group has no row column.
            columnSqlDbType.Add("mm_ortipo", SqlDbType.VarChar); // Doc. Origine 
            columnSqlDbType.Add("mm_oranno", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_orserie", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_ornum", SqlDbType.Int);
            columnSqlDbType.Add("mm_orriga", SqlDbType.Int);
            columnSqlDbType.Add("mm_salcon", SqlDbType.VarChar); // Sal/carico 
            columnSqlDbType.Add("mm_matric", SqlDbType.VarChar); // Matricola Legnosa 
            columnSqlDbType.Add("mm_stasino", SqlDbType.VarChar); // Stampa Giacenza (S/N) 
            columnSqlDbType.Add("mm_prelist", SqlDbType.Decimal); // Prezzo listino 
            columnSqlDbType.Add("mm_codnomc", SqlDbType.VarChar); // Nomenclatura comb. 
            columnSqlDbType.Add("mm_massakg", SqlDbType.Float); // Massa netta kg. 
            columnSqlDbType.Add("mm_massaum2", SqlDbType.Float); // Massa ISO u.di dest. 
            columnSqlDbType.Add("mm_valstat", SqlDbType.Decimal); // Valore statistico 
            columnSqlDbType.Add("mm_proorig", SqlDbType.VarChar); // Provincia di origine 
            columnSqlDbType.Add("mm_provv2", SqlDbType.Float); // %Provvigione Agente 2 
            columnSqlDbType.Add("mm_percvst", SqlDbType.Float); // %Parzialità scorta2 
            columnSqlDbType.Add("mm_codcfam", SqlDbType.VarChar); // Cod. Conto Fam. 
            columnSqlDbType.Add("mm_commeca", SqlDbType.Int);
            columnSqlDbType.Add("mm_subcommeca", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_valore", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_qtadisimp", SqlDbType.Float);
            columnSqlDbType.Add("mm_coldisimp", SqlDbType.Float);
            columnSqlDbType.Add("mm_valdisimp", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_lotto", SqlDbType.Int);
            columnSqlDbType.Add("mm_qtafatt", SqlDbType.Float);
            columnSqlDbType.Add("mm_contocontr", SqlDbType.Float); // Cod. Conto Contr. 
            columnSqlDbType.Add("mm_codcena", SqlDbType.Int); // Centro di Analisi 
            columnSqlDbType.Add("mm_desint", SqlDbType.VarChar); // Desc. int. 
            columnSqlDbType.Add("mm_codvuo", SqlDbType.SmallInt); // Vuoto a rendere 
            columnSqlDbType.Add("mm_vprovv", SqlDbType.Decimal); // Valore provvigione Ag.1 
            columnSqlDbType.Add("mm_vprovv2", SqlDbType.Decimal); // Valore provvig. Ag.2 
            columnSqlDbType.Add("mm_ump", SqlDbType.VarChar);
            // mm_note is the only column registered as Text.
            columnSqlDbType.Add("mm_note", SqlDbType.Text);
            columnSqlDbType.Add("mm_numpac", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_codclie", SqlDbType.Int);
            columnSqlDbType.Add("mm_prtipo", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_pranno", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_prserie", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_prnum", SqlDbType.Int);
            columnSqlDbType.Add("mm_prriga", SqlDbType.Int);
            columnSqlDbType.Add("mm_cltipo", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_clanno", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_clserie", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_clnum", SqlDbType.Int);
            columnSqlDbType.Add("mm_clriga", SqlDbType.Int);
            columnSqlDbType.Add("mm_nptipo", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_npanno", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_npserie", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_npnum", SqlDbType.Int);
            columnSqlDbType.Add("mm_npriga", SqlDbType.Int);
            // mm_npqtadis, mm_npcoldis and mm_npvaldis follow the same Float/Float/Decimal pattern
            // as mm_qtadisimp, mm_coldisimp and mm_valdisimp.
            columnSqlDbType.Add("mm_npqtadis", SqlDbType.Float);
            columnSqlDbType.Add("mm_npcoldis", SqlDbType.Float);
            columnSqlDbType.Add("mm_npvaldis", SqlDbType.Decimal); // Gestione Listini
            columnSqlDbType.Add("mm_npsalcon", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_nprcoleva", SqlDbType.Float);
            columnSqlDbType.Add("mm_nprquaeva", SqlDbType.Float);
            columnSqlDbType.Add("mm_nprflevas", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_nprvalore", SqlDbType.Decimal); // e Bolle Locazione
            columnSqlDbType.Add("mm_misura1", SqlDbType.Float);
            columnSqlDbType.Add("mm_misura2", SqlDbType.Float);
            columnSqlDbType.Add("mm_misura3", SqlDbType.Float);
            // mm_ultagg, mm_datini and mm_datfin are the only DateTime columns.
            columnSqlDbType.Add("mm_ultagg", SqlDbType.DateTime);
            columnSqlDbType.Add("mm_perqta", SqlDbType.Float);
            columnSqlDbType.Add("mm_flkit", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_ktriga", SqlDbType.Int);
            // The columns ending in v (mm_prezivav, mm_valorev, mm_valdisimpv, mm_numpacv,
            // mm_npvaldisv, mm_nprvalorev) are Decimal, the same type as their counterparts
            // without the trailing v.
            columnSqlDbType.Add("mm_prezivav", SqlDbType.Decimal); // Gestione Valuta
            columnSqlDbType.Add("mm_valorev", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_valdisimpv", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_numpacv", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_npvaldisv", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_nprvalorev", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_costorel", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_datini", SqlDbType.DateTime);
            columnSqlDbType.Add("mm_datfin", SqlDbType.DateTime);  // Documenti collegati per rettifiche
            columnSqlDbType.Add("mm_actipo", SqlDbType.VarChar);   // fornitori.
            columnSqlDbType.Add("mm_acanno", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_acserie", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_acnum", SqlDbType.Int);
            // mm_scont4 to mm_scont6 extend mm_scont1 to mm_scont3 with the same Float type.
            columnSqlDbType.Add("mm_scont4", SqlDbType.Float);
            columnSqlDbType.Add("mm_scont5", SqlDbType.Float);
            columnSqlDbType.Add("mm_scont6", SqlDbType.Float);
            columnSqlDbType.Add("mm_cctipo", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_ccanno", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_ccserie", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_ccnum", SqlDbType.Int);
            columnSqlDbType.Add("mm_ccriga", SqlDbType.Int);
            columnSqlDbType.Add("mm_numpex", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_flprznet", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_flforf", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_verdb", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_umprz", SqlDbType.VarChar);
            columnSqlDbType.Add("mm_qtap", SqlDbType.Float);
            columnSqlDbType.Add("mm_przp", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_przpval", SqlDbType.Decimal);
            columnSqlDbType.Add("mm_przpiva", SqlDbType.Decimal);
            // The mm_qtap group pairs a quantity stored as Float with prices stored as Decimal,
            // matching mm_quant and mm_prezzo.
            columnSqlDbType.Add("mm_qtapdis",SqlDbType.Float);
            columnSqlDbType.Add("mm_npqtapdis", SqlDbType.Float);
            columnSqlDbType.Add("mm_nprqtapeva", SqlDbType.Float);
            columnSqlDbType.Add("mm_fase", SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_codlavo",SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_pmtaskid",SqlDbType.Int);
            columnSqlDbType.Add("mm_pmsalcon",SqlDbType.VarChar);
            columnSqlDbType.Add("mm_pmqtadis",SqlDbType.Float);
            columnSqlDbType.Add("mm_pmvaldis",SqlDbType.Decimal);
            columnSqlDbType.Add("mm_ubicaz",SqlDbType.VarChar);
            columnSqlDbType.Add("mm_codtpro",SqlDbType.SmallInt);
            columnSqlDbType.Add("mm_tctaglia",SqlDbType.VarChar);
            columnSqlDbType.Add("mm_tcindtagl", SqlDbType.SmallInt);

            // Assigned after all entries are added, so the base class receives the full map built
            // above.
            ColumnCollectionSqldbtype = columnSqlDbType;
        }

        public movmag_Collection GetCollection()
        {

            // Builds the command from the state set on this query object and reads it with
            // movmag.GetByDataReader.
            return movmag.GetByDataReader(GetSqlCommand());
        }

        public movmag_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // Passes the page number, which may be null, the page size and the grid ordering to
            // GetSqlCommandPaged, then reads the resulting command the same way as GetCollection.
            return movmag.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
