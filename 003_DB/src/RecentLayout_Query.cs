using System.Data;

namespace DB {
	/// <summary>
	/// Classe di tipo Query per l'entità RecentLayout
	/// </summary>
	public class RecentLayout_Query : EntityQuery {

		/// <summary>
		/// Costruttore.
		/// </summary>
		public RecentLayout_Query() {
			// The table is wrapped in a derived table aliased with its own name, so filters and
			// ordering added later can refer to RecentLayout.Column uniformly.
			select = "SELECT * FROM (SELECT * FROM RecentLayout) AS RecentLayout";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM RecentLayout) AS RecentLayout";
			EntityQuery_ColumnSqlDbType coltype = new EntityQuery_ColumnSqlDbType();
			coltype.Add("Utente", SqlDbType.VarChar);
			coltype.Add("Ditta", SqlDbType.VarChar);
			// The key is spelled Identificatico here; it has to match the column name as it
			// stands, or the type lookup for that column will not find it.
			coltype.Add("Identificatico", SqlDbType.NVarChar);
			coltype.Add("LayoutStr", SqlDbType.NVarChar);
			
			// The base query uses this map to type the parameters it builds for filters, so any
			// column missing here is not covered by it.
			base.ColumnCollectionSqldbtype = coltype;
			
		}

		/// <summary>
		/// Esegue la Query restituendo una collection di tipo RecentLayout_Collection.
		/// </summary> 
		public RecentLayout_Collection GetCollection()
		{
			return RecentLayout.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// Esegue la Query restituendo una collection di tipo RecentLayout_Collection di dati paginati.
		/// </summary> 
		public RecentLayout_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return RecentLayout.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}

}
