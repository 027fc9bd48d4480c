using System.Data;

namespace DB
{
	public class BUS_UtentiBusiness_Temp_Query : EntityQuery
	{
		
		public BUS_UtentiBusiness_Temp_Query()
		{
			// The base table is wrapped in a derived table under the same alias, so the outer
			// query keeps the table's name.
			this.select = "SELECT * FROM (SELECT * FROM BUS_UtentiBusiness_Temp) AS BUS_UtentiBusiness_Temp";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_UtentiBusiness_Temp) AS BUS_UtentiBusiness_Temp";
            
            // SQL types per column, used for filter parameters. instid is Int and UtenteBusiness
            // is VarChar. The names must match Columns.
            EntityQuery_ColumnSqlDbType columnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			columnCollectionSqldbtype.Add("instid", SqlDbType.Int);
			columnCollectionSqldbtype.Add("UtenteBusiness", SqlDbType.VarChar);

			this.ColumnCollectionSqldbtype = columnCollectionSqldbtype;
		}
		
		
		
		/// <summary>
		/// Ritorna una collection corrispondente alla query generata fino ad ora
		/// </summary>
		public BUS_UtentiBusiness_Temp_Collection GetCollection()
		{
			// Runs the command built from the filters added so far.
			return BUS_UtentiBusiness_Temp.GetByDataReader(GetSqlCommand());
		}

        /// <summary>
        /// Ritorna la pagina corrispondente, ordinata e filtrata, della query generata
        /// </summary>
        /// <param name="numPagina">numero della pagina</param>
        /// <param name="dimPagina">dimensione della pagina</param>
        /// <param name="ordineGriglia">sintassi ORDER BY</param>
        /// <returns>BUS_UtentiBusiness_Temp_Collection</returns>
        public BUS_UtentiBusiness_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
			// When the paged command returns totaleRigheQuery, the first row fills
			// TotaleRighePerPaginazione.
			return BUS_UtentiBusiness_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
		}
		
	}  	
