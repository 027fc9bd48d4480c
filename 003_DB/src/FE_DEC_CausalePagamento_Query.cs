

/*
 * Configures the inherited EntityQuery for table FE_DEC_CausalePagamento. The constructor sets the
 * select and selectTop1 texts and the column-to-SqlDbType map, and the two getters hand the
 * commands built by the base class to FE_DEC_CausalePagamento.GetByDataReader, which turns the
 * rows into a collection.
 */
namespace DB
{
	//----------------------------------------------------
	//                        QUERY
	//----------------------------------------------------
	#region Query
	#region Query_FE_DEC_CausalePagamento
	public class FE_DEC_CausalePagamento_Query : EntityQuery
	    {
	    
	        public FE_DEC_CausalePagamento_Query()
	        {
				select = "SELECT * FROM (SELECT * FROM FE_DEC_CausalePagamento) AS FE_DEC_CausalePagamento";
		        // TOP 1 is taken inside the subquery, so the outer query wraps a single row of the
		        // table.
		        selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_DEC_CausalePagamento) AS FE_DEC_CausalePagamento";

				EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
				ColumnCollectionSqldbtype.Add("Codice", System.Data.SqlDbType.VarChar);
				ColumnCollectionSqldbtype.Add("Descrizione", System.Data.SqlDbType.VarChar);
				this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype; 
				
	        }
			
	        public FE_DEC_CausalePagamento_Collection GetCollection()
	        {
	            return FE_DEC_CausalePagamento.GetByDataReader(GetSqlCommand());
	        }
			
	        public FE_DEC_CausalePagamento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
	        {
	            // The paging total reaches the result only when the paged command returns a
	            // totaleRigheQuery column.
	            return FE_DEC_CausalePagamento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
	        }
	    
	    }
	#endregion

	#endregion

}
