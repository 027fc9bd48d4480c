
/*
 * Configures the inherited EntityQuery for table Recent. The constructor stores the select and
 * selectTop1 texts and maps columns Utente, Codice and Valore to VarChar, and GetCollection and
 * GetCollectionPaged pass the commands built by the base class to Recent.GetByDataReader.
 */
namespace DB
{
	//----------------------------------------------------
	//                        QUERY
	//----------------------------------------------------
	#region Query
	#region Query_Recent
	public class Recent_Query : EntityQuery
	    {
	    
	        public Recent_Query()
	        {
				select = "SELECT * FROM (SELECT * FROM Recent) AS Recent";
		        // TOP 1 sits inside the subquery, limiting the wrapped table to a single row.
		        selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Recent) AS Recent";

				EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
				ColumnCollectionSqldbtype.Add("Utente", System.Data.SqlDbType.VarChar);
				ColumnCollectionSqldbtype.Add("Codice", System.Data.SqlDbType.VarChar);
				ColumnCollectionSqldbtype.Add("Valore", System.Data.SqlDbType.VarChar);
				this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype; 
				
	        }
			
	        public Recent_Collection GetCollection()
	        {
	            return Recent.GetByDataReader(GetSqlCommand());
	        }
			
	        public Recent_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
	        {
	            return Recent.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
	        }
	    
	    }
	#endregion

	#endregion

}
