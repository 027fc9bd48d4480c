using System.Data;

namespace DB
{
    /// <summary>
    /// Query per [dbo].[RecentPerMacchina]
    /// </summary>
    public class RecentPerMacchina_Query : EntityQuery
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        public RecentPerMacchina_Query()
        {
            // The table is wrapped in a derived table with the same alias, so filters and paging
            // built by EntityQuery use the table name.
            select = "SELECT * FROM (SELECT * FROM RecentPerMacchina) AS RecentPerMacchina";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM RecentPerMacchina) AS RecentPerMacchina";

            // Elenco colonne della collection (presenti in base alla query)
            EntityQuery_ColumnSqlDbType cols = new EntityQuery_ColumnSqlDbType();
            // These types are used when query parameters are bound for each column.
            cols.Add(RecentPerMacchina.Columns.Codice, SqlDbType.Int);
            cols.Add(RecentPerMacchina.Columns.Valore, SqlDbType.VarChar);
            cols.Add(RecentPerMacchina.Columns.Macchina, SqlDbType.VarChar);

            ColumnCollectionSqldbtype = cols;
        }

        /// <summary>
        /// Esegue una select e restituisce una collection
        /// </summary>
        public RecentPerMacchina_Collection GetCollection()
        {
            return RecentPerMacchina.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Esegue una select e restituisce una collection paginata
        /// </summary>
        public RecentPerMacchina_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // The paged query is expected to supply totaleRigheQuery, which fills
            // TotaleRighePerPaginazione.
            return RecentPerMacchina.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
