using System.Data;

namespace DB
{
	public class AS_ClassiRaggruppamento_Query : EntityQuery
	{
		
		public AS_ClassiRaggruppamento_Query()
		{
			// The base table is wrapped in a derived table under the same alias, so the outer
			// query keeps the table's name.
			this.select = "SELECT * FROM (SELECT * FROM AS_ClassiRaggruppamento) AS AS_ClassiRaggruppamento";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_ClassiRaggruppamento) AS AS_ClassiRaggruppamento";
            
            // SQL types per column, used for filter parameters. The names must match Columns.
            EntityQuery_ColumnSqlDbType columnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			columnCollectionSqldbtype.Add("Codice", SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("Descrizione", SqlDbType.VarChar);

			this.ColumnCollectionSqldbtype = columnCollectionSqldbtype;
		}
		
		
		
		/// <summary>
		/// Ritorna una collection corrispondente alla query generata fino ad ora
		/// </summary>
		public AS_ClassiRaggruppamento_Collection GetCollection()
		{
			// Runs the command built from the filters added so far.
			return AS_ClassiRaggruppamento.GetByDataReader(GetSqlCommand());
		}

        /// <summary>
        /// Ritorna la pagina corrispondente, ordinata e filtrata, della query generata
        /// </summary>
        /// <param name="numPagina">numero della pagina</param>
        /// <param name="dimPagina">dimensione della pagina</param>
        /// <param name="ordineGriglia">sintassi ORDER BY</param>
        /// <returns>AS_ClassiRaggruppamento_Collection</returns>
        public AS_ClassiRaggruppamento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
			// When the paged command returns totaleRigheQuery, the first row fills
			// TotaleRighePerPaginazione.
			return AS_ClassiRaggruppamento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
		}
		
	}  	
