namespace DB
{
	/// <summary>
	/// Riferimento alla tabella FE_CondizioniPagamento
	/// </summary>
	public class FE_CondizioniPagamento_Query : EntityQuery
	{
		#region Constructors
		public FE_CondizioniPagamento_Query()
		{ 
			// The table is wrapped in a derived table with the same alias so the base class can
			// append filters and paging to one shape.
			select ="SELECT * FROM (SELECT * FROM FE_CondizioniPagamento) AS FE_CondizioniPagamento";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_CondizioniPagamento) AS FE_CondizioniPagamento";
			// Maps each column to its SQL type, so filter parameters added through AddWhere get
			// the right type.
			EntityQuery_ColumnSqlDbType _tmp = new EntityQuery_ColumnSqlDbType();
			_tmp.Add("CodGestionale",System.Data.SqlDbType.VarChar);
			_tmp.Add("CodFE",System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype = _tmp;
		}
		#endregion

		#region Metodi

		#region GetCollection
		/// <summary> 
		/// Ottiene la lista dei record della tabella che obbediscono ai criteri di ricerca impostati
		/// tramite il metodo AddWhere
		///</summary>
		public FE_CondizioniPagamento_Collection GetCollection()
		{
			return FE_CondizioniPagamento.GetByDataReader(GetSqlCommand());
		}
		#endregion

		#region GetCollectionPaged
		/// <summary> 
		/// Ottiene la lista dei record della tabella che obbediscono ai criteri di ricerca impostati
		/// tramite il metodo AddWhere, restituendoli paginati
		///</summary>
		public FE_CondizioniPagamento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// The paged command must expose totaleRigheQuery for TotaleRighePerPaginazione to be
			// filled.
			return FE_CondizioniPagamento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		#endregion

		#endregion

	}
}
