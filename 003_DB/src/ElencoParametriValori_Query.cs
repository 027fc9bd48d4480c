namespace DB
{
	public class  ElencoParametriValori_Query : EntityQuery
    {	
	
		/// <summary>
		/// CostruttoreElencoParametriValori_Query 
		/// </summary>
		public ElencoParametriValori_Query (): base()
        {
        
	        // The table is wrapped in a derived table with the same alias so that base-class
	        // filters and paging can reference its columns by that alias.
	        select = "SELECT * FROM (SELECT * FROM ElencoParametriValori) AS ElencoParametriValori";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM ElencoParametriValori) AS ElencoParametriValori";
			
			// Maps each column to its SqlDbType so that filter parameters get the right type;
			// ValoreParametro is NVarChar, while the text keys are VarChar.
			EntityQuery_ColumnSqlDbType _colSqdlDbTypeHelper = new EntityQuery_ColumnSqlDbType();
			_colSqdlDbTypeHelper.Add("IdParametriValori",System.Data.SqlDbType.Int);
			_colSqdlDbTypeHelper.Add("Utente",System.Data.SqlDbType.VarChar);
			_colSqdlDbTypeHelper.Add("Ditta",System.Data.SqlDbType.VarChar);
			_colSqdlDbTypeHelper.Add("IdParametro",System.Data.SqlDbType.Int);
			_colSqdlDbTypeHelper.Add("ValoreParametro",System.Data.SqlDbType.NVarChar);
			this.ColumnCollectionSqldbtype = _colSqdlDbTypeHelper;
        }
		
		/// <summary>
		/// GetCollection 
		/// </summary>
		/// <returns>ElencoParametriValori_Collection</returns>
		public  ElencoParametriValori_Collection GetCollection()
        {
            return ElencoParametriValori.GetByDataReader(GetSqlCommand());
        }

		/// <summary>
		/// GetCollectionPaged
		/// </summary>
		/// <param name="numPagina">se non si considera l'impaginazione passare null</param>
		/// <param name="dimPagina">se non si considera l'impaginazione passare 0</param>
		/// <param name="ordineGriglia">se non si considera la chiamata ad un metodo di ordinamento passare string.empty</param>
		/// <returns>ElencoParametriValori_Collection</returns>
		public  ElencoParametriValori_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return ElencoParametriValori.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }
}
