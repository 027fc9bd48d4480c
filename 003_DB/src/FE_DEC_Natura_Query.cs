using System.Data;

namespace DB
{
	public class FE_DEC_Natura_Query : EntityQuery
	{
		
		public FE_DEC_Natura_Query()
		{
			// The base table is wrapped in a derived table under the same alias, so the outer
			// query keeps the table's name.
			this.select = "SELECT * FROM (SELECT * FROM FE_DEC_Natura) AS FE_DEC_Natura";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_DEC_Natura) AS FE_DEC_Natura";
            
            // SQL types per column name, used when filter parameters are built. The names must
            // match the entity's Columns.
            EntityQuery_ColumnSqlDbType columnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			columnCollectionSqldbtype.Add("Codice", SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("Descrizione", SqlDbType.VarChar);

			this.ColumnCollectionSqldbtype = columnCollectionSqldbtype;
		}
		
		
		
		/// <summary>
		/// Ritorna una collection corrispondente alla query generata fino ad ora
		/// </summary>
		public FE_DEC_Natura_Collection GetCollection()
		{
			// The command built from the filters added so far runs through the entity's reader
			// mapping.
			return FE_DEC_Natura.GetByDataReader(GetSqlCommand());
		}

        /// <summary>
        /// Ritorna la pagina corrispondente, ordinata e filtrata, della query generata
        /// </summary>
        /// <param name="numPagina">numero della pagina</param>
        /// <param name="dimPagina">dimensione della pagina</param>
        /// <param name="ordineGriglia">sintassi ORDER BY</param>
        /// <returns>FE_DEC_Natura_Collection</returns>
        public FE_DEC_Natura_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
			// When the paged command returns totaleRigheQuery, the first row fills
			// TotaleRighePerPaginazione.
			return FE_DEC_Natura.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
		}
		
	}  	
