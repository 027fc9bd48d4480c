using System.Data;

namespace DB
{
    /// <summary>
    /// Query per [dbo].[KEY_ModuliAttivati]
    /// </summary>
    public class KEY_ModuliAttivati_Query : EntityQuery
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        public KEY_ModuliAttivati_Query()
        {
            // The table is wrapped in a derived table with the same alias, so conditions built by
            // EntityQuery can refer to it.
            select = "SELECT * FROM (SELECT * FROM KEY_ModuliAttivati) AS KEY_ModuliAttivati";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM KEY_ModuliAttivati) AS KEY_ModuliAttivati";

            // Elenco colonne della collection (presenti in base alla query)
            EntityQuery_ColumnSqlDbType cols = new EntityQuery_ColumnSqlDbType();
            cols.Add(KEY_ModuliAttivati.Columns.Id, SqlDbType.Int);
            cols.Add(KEY_ModuliAttivati.Columns.NomeModulo, SqlDbType.VarChar);
            cols.Add(KEY_ModuliAttivati.Columns.IdMacchina, SqlDbType.VarChar);
            cols.Add(KEY_ModuliAttivati.Columns.NomeMacchina, SqlDbType.VarChar);
            // These types are used to bind the parameters that AddWhereUguale creates for each
            // column.
            cols.Add(KEY_ModuliAttivati.Columns.DataAttivazione, SqlDbType.DateTime);

            ColumnCollectionSqldbtype = cols;
        }

        /// <summary>
        /// Esegue una select e restituisce una collection
        /// </summary>
        public KEY_ModuliAttivati_Collection GetCollection()
        {
            return KEY_ModuliAttivati.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Esegue una select e restituisce una collection paginata
        /// </summary>
        public KEY_ModuliAttivati_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // The paged command is expected to return totaleRigheQuery so the collection knows the
            // overall row count.
            return KEY_ModuliAttivati.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
