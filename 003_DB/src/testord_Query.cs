/*
 * Builds and runs read queries against the testord table and returns the rows as
 * testord_Collection objects. The constructor fills the inherited select and selectTop1 strings
 * and a map from each testord column name to its SqlDbType. It stores that map in
 * ColumnCollectionSqldbtype, so the EntityQuery base has both the query text and the column types
 * as soon as an instance exists. Each retrieval method asks the base for a SqlCommand, either
 * plain or paged, and passes it to testord.GetByDataReader, which builds the collection. The
 * methods differ only in which command they request and whether a connection ID is forwarded.
 */
namespace DB
{
    ///<summary>
    ///	testord_Query class.
    ///</summary>
    ///<remarks>
    ///	EntityQuery .
    ///</remarks>
    public class testord_Query : EntityQuery
    {
        ///<summary>
        ///	Metodo che ritorna la collection
        ///</summary>
        ///<remarks>
        ///	Metodo che ritorna la collection
        ///</remarks>
        ///<param name="idDb">ID della connessione al Database</param>
        public testord_Collection GetCollection(string idDb)
        {
            // Follows the same path as the overload without arguments, but forwards idDb to
            // GetByDataReader so the command is read through that database connection.
            return testord.GetByDataReader(GetSqlCommand(), idDb);
        }
        
        ///<summary>
        ///	Constructor di testord_Query
        ///</summary>
        ///<remarks>
        ///	Constructor di testord_Query.
        ///	Inializza il dizionario per il SqldbType
        ///</remarks>
        public testord_Query()
        {
            // The table is wrapped in a derived table that is given its own name as alias, so any
            // outer clause written against this text can still qualify columns as testord.column.
            select = "SELECT * FROM (SELECT * FROM testord) AS testord";
            // Same wrapping as the full select, but the outer TOP 1 is applied after any outer
            // condition, so a filter chooses one matching row from the whole table.
            selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM testord) AS testord";
            // The map is filled in a local variable and handed to the base only after the last
            // Add. Keys must match the testord column names exactly as spelled, and a column not
            // listed here has no SqlDbType recorded.
            EntityQuery_ColumnSqlDbType columnSqlDbType = new EntityQuery_ColumnSqlDbType();
            columnSqlDbType.Add("codditt", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_conto", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_tipork", System.Data.SqlDbType.VarChar);
            // SmallInt holds -32768 to 32767, so a four-digit year such as 2024 fits, while any
            // value above 32767 would be out of range for this type.
            columnSqlDbType.Add("td_anno", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_serie", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_numord", System.Data.SqlDbType.Int);
            // td_datord is one of several DateTime columns in the map, together with td_datcons,
            // td_datapag, td_datpar and td_ultagg.
            columnSqlDbType.Add("td_datord", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("td_riferim", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_tipobf", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_datcons", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("td_codpaga", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_datapag", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("td_codagen", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_listino", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_controp", System.Data.SqlDbType.SmallInt);
            // The discount columns td_scont1, td_scont2 and td_scopag are mapped as Float, an
            // approximate binary type, unlike the Decimal amount columns that start at td_bolli.
            columnSqlDbType.Add("td_scont1", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("td_scont2", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("td_scopag", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("td_magaz", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_magaz2", System.Data.SqlDbType.SmallInt);
            // From here the amount columns are Decimal, which stores exact values. A figure such
            // as 0.10 keeps its exact value instead of the nearest binary fraction that Float
            // would give.
            columnSqlDbType.Add("td_bolli", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_speinc", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_speacc", System.Data.SqlDbType.Decimal);
            // td_speaccv sits next to td_speacc with the same Decimal type. The other columns
            // ending in v below, such as td_totdocv and td_bolliv, follow the same pattern beside
            // their counterparts.
            columnSqlDbType.Add("td_speaccv", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_valuta", System.Data.SqlDbType.SmallInt);
            // td_cambio is Float like the discount columns, not Decimal like the amounts it sits
            // among.
            columnSqlDbType.Add("td_cambio", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("td_scorpo", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_acuradi", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_vettor", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_totcoll", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_caustra", System.Data.SqlDbType.SmallInt);
            // td_note is the only column mapped to Text, the large-text type, rather than VarChar
            // like the other character columns.
            columnSqlDbType.Add("td_note", System.Data.SqlDbType.Text);
            columnSqlDbType.Add("td_flevas", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_flstam", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_porto", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_coddest", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_coddest2", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_codese", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_codagen2", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_peso", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("td_pesonetto", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("td_codaspe", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_aspetto", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_annpar", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_alfpar", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_numpar", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_datpar", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("td_flspinc", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_flboll", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_impprov", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totprov", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totprov2", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_pagato", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_abbuono", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totomag", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totdoc", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totdocv", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totmerce", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totmercev", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totlordo", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totlordov", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_commeca", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_subcommeca", System.Data.SqlDbType.VarChar);
            // td_codcena is mapped as Float, although most other td_cod columns in this map are
            // SmallInt or Int.
            columnSqlDbType.Add("td_codcena", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("td_abi", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_cab", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_blocco", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_confermato", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_rilasciato", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_aperto", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_magimp", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_banc1", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_banc2", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_sospeso", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_soloasa", System.Data.SqlDbType.VarChar);
            // td_ultagg is mapped as DateTime like the other date columns.
            columnSqlDbType.Add("td_ultagg", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("td_vettor2", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_bolliv", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_speincv", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_pagatov", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_abbuonov", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_totomagv", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_ccambiati", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_speimb", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_speimbv", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("td_codbanc", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_opnome", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_annotco", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_codstag", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("td_codcfam", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("td_codchia", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_codattp", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("td_contfatt", System.Data.SqlDbType.Int);
            // Assigned last, so the inherited property receives the map with every entry already
            // added.
            ColumnCollectionSqldbtype = columnSqlDbType;
        }
        
        ///<summary>
        ///	Metodo che ritorna la collection
        ///</summary>
        ///<remarks>
        ///	Metodo che ritorna la collection
        ///</remarks>
        public testord_Collection GetCollection()
        {
            // Builds the command through the inherited GetSqlCommand and passes no connection
            // identifier, which is the only difference from the overload that takes idDb.
            return testord.GetByDataReader(GetSqlCommand());
        }
        
        ///<summary>
        ///	Metodo che ritorna la collection paginata
        ///</summary>
        ///<remarks>
        ///	Metodo che ritorna la collection paginata
        ///</remarks>
        ///
        ///<param name="numPagina">Numero della pagina da restituire</param>
        ///<param name="dimPagina">Dimensione della pagina</param>
        ///<param name="ordineGriglia">Ordine della griglia</param>
        public testord_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina is nullable and is forwarded unchanged, together with the page size and
            // the grid ordering string, to GetSqlCommandPaged. That call decides how a null page
            // number or an empty ordering is handled, and the result is then read through the same
            // GetByDataReader path with no connection ID.
            return testord.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
