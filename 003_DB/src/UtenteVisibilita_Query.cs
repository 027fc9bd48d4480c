
/*
 * Builds queries on the UtenteVisibilita table. The constructor fills the inherited select,
 * selectTop1 and ColumnCollectionSqldbtype members with the base SELECT text and a map from column
 * names to SQL Server types. The two getters then hand commands built by the inherited EntityQuery
 * methods to UtenteVisibilita.GetByDataReader, which turns them into a
 * UtenteVisibilita_Collection.
 */
namespace DB
{
    #region Query
    /// <summary>
    /// Rappresenta la classe delle queries generiche sulla tabella UtenteVisibilita
    /// </summary>
    public class UtenteVisibilita_Query : EntityQuery
    {

        #region Constructors

        public UtenteVisibilita_Query()
        {
            // Both statements select from a subquery aliased back to the name UtenteVisibilita,
            // and the Top 1 form returns at most one row.
            this.select = "SELECT * FROM (SELECT * FROM UtenteVisibilita) AS UtenteVisibilita";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM UtenteVisibilita) AS UtenteVisibilita";

            // Pairs each of the thirteen column names with its SqlDbType: mostly VarChar, Int for
            // CodCategoria, CodCampo and Progressivo, and SmallInt for Ordinamento.
            EntityQuery_ColumnSqlDbType columnSqlDbType = new EntityQuery_ColumnSqlDbType();

            columnSqlDbType.Add("CodCategoria", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("CodCampo", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("CodUtente", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("ValoreAttributo", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("CodDitta", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("Progressivo", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("Lettura", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("Scrittura", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("CopiaFile", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("CodGruppo", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("Operatore", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("ValoreAttributo2", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("Ordinamento", System.Data.SqlDbType.SmallInt);
            
            this.ColumnCollectionSqldbtype = columnSqlDbType;
        }
        #endregion

        #region GetCollection

        /// <summary>
        ///     Restituisce la collezione degli oggetti.
        /// </summary>
        /// <returns>La collezione degli oggetti</returns>
        public UtenteVisibilita_Collection GetCollection()
        {
            return UtenteVisibilita.GetByDataReader(this.GetSqlCommand());
        }

        public UtenteVisibilita_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // The nullable page number, the page size and the grid order string are passed
            // unchanged to the inherited paged command builder.
            return UtenteVisibilita.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion


    }

    public class UtenteVisibilita_Validation
    {

    }
    #endregion
}
