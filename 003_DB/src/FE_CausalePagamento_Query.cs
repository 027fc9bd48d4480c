
namespace DB
{
	/// <summary>
	/// Classe per l'interrogazione della tabella FE_CausalePagamento
	/// Creazione: 06/04/2016 09.55.33
	/// </summary>
    public class FE_CausalePagamento_Query : EntityQuery
    {
        /// <summary>
        /// Costruttore
        /// <example>
	    /// <code>
		/// FE_CausalePagamento_Query q=new FE_CausalePagamento_Query();  
		/// q.AddWhere("nome",4);
        /// FE_CausalePagamento_Collection coll=q.GetCollection();
	    /// </code>
	    /// </example>
        /// </summary>
        public FE_CausalePagamento_Query() 
        {
            select = "SELECT * FROM (SELECT * FROM FE_CausalePagamento) AS FE_CausalePagamento";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_CausalePagamento) AS FE_CausalePagamento";
            // Gives the SQL type used for each column when the base class binds a filter value.
            EntityQuery_ColumnSqlDbType conv=new EntityQuery_ColumnSqlDbType();
            conv.Add("CodGestionale",System.Data.SqlDbType.VarChar);
            conv.Add("CodFE",System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = conv;
        }


        #region Metodi di restituzione collezioni
/// <summary>
/// Ritorna la collezione di FE_CausalePagamento associato ai parametri dinamici
/// </summary>
/// <returns>Collezione di FE_CausalePagamento_Collection</returns>
            public FE_CausalePagamento_Collection GetCollection()
            {
                return FE_CausalePagamento.GetByDataReader(GetSqlCommand());
            }

		/// <summary>
		/// Ritorna la collezione di FE_CausalePagamento associato ai parametri dinamici
		/// </summary>
		/// <returns>Collezione di FE_CausalePagamento_Collection</returns>
			public FE_CausalePagamento_Collection GetCollectionPaged(int? numPagina,int dimPagina,string ordineGriglia)
			{
				return FE_CausalePagamento.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
			}
			#endregion
	}
}
