

/*
 * Configures the inherited EntityQuery for table FE_DEC_RegimeFiscale. The constructor stores the
 * select and selectTop1 texts and maps both columns to VarChar, and the two getters pass the
 * commands built by the base class to FE_DEC_RegimeFiscale.GetByDataReader, which returns the rows
 * as a collection.
 */
namespace DB
{
	//----------------------------------------------------
	//                        QUERY
	//----------------------------------------------------
	#region Query
	#region Query_FE_DEC_RegimeFiscale
	public class FE_DEC_RegimeFiscale_Query : EntityQuery
	    {
	    
	        public FE_DEC_RegimeFiscale_Query()
	        {
				select = "SELECT * FROM (SELECT * FROM FE_DEC_RegimeFiscale) AS FE_DEC_RegimeFiscale";
		        // Here TOP 1 sits on the outer select, applied over the wrapped table.
		        selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM FE_DEC_RegimeFiscale) AS FE_DEC_RegimeFiscale";

				EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
				ColumnCollectionSqldbtype.Add("Codice", System.Data.SqlDbType.VarChar);
				ColumnCollectionSqldbtype.Add("Descrizione", System.Data.SqlDbType.VarChar);
				this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype; 
				
	        }
			
	        public FE_DEC_RegimeFiscale_Collection GetCollection()
	        {
	            return FE_DEC_RegimeFiscale.GetByDataReader(GetSqlCommand());
	        }
			
	        public FE_DEC_RegimeFiscale_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
	        {
	            // The total reaches the collection only if the paged command's result includes a
	            // totaleRigheQuery column.
	            return FE_DEC_RegimeFiscale.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
	        }
	    
	    }
	#endregion

	#endregion

}
