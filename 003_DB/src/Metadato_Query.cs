using System.Data;

namespace DB
{
    /// <summary>
    /// Query per [dbo].[Metadato]
    /// </summary>
    public class Metadato_Query : EntityQuery
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        public Metadato_Query()
        {
            // The table is wrapped in a derived table with the same alias, so conditions built by
            // EntityQuery can refer to it.
            select = "SELECT * FROM (SELECT * FROM Metadato) AS Metadato";
            selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM Metadato) AS Metadato";

            // Elenco colonne della collection (presenti in base alla query)
            EntityQuery_ColumnSqlDbType cols = new EntityQuery_ColumnSqlDbType();
            cols.Add(Metadato.Columns.Nome, SqlDbType.VarChar);
            cols.Add(Metadato.Columns.Tipo, SqlDbType.VarChar);
            cols.Add(Metadato.Columns.Descrizione, SqlDbType.VarChar);
            cols.Add(Metadato.Columns.Lunghezza, SqlDbType.Int);

            // Binds the parameter types for Nome, Tipo, Descrizione and Lunghezza.
            ColumnCollectionSqldbtype = cols;
        }

        /// <summary>
        /// Esegue una select e restituisce una collection
        /// </summary>
        public Metadato_Collection GetCollection()
        {
            return Metadato.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Esegue una select e restituisce una collection paginata
        /// </summary>
        public Metadato_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Metadato.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
