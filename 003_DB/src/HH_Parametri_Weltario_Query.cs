namespace DB
{
	/// <summary>
	/// Riferimento alla tabella HH_Parametri_Weltario
	/// </summary>
	public class HH_Parametri_Weltario_Query : EntityQuery
	{
		#region Constructors
		public HH_Parametri_Weltario_Query()
		{ 
			// The table is wrapped in a derived table with the same alias so the base class can
			// append filters and paging to one shape.
			select ="SELECT * FROM (SELECT * FROM HH_Parametri_Weltario) AS HH_Parametri_Weltario";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM HH_Parametri_Weltario) AS HH_Parametri_Weltario";
			// Maps each column to its SQL type, so filter parameters added through AddWhere get
			// the right type.
			EntityQuery_ColumnSqlDbType _tmp = new EntityQuery_ColumnSqlDbType();
			_tmp.Add("Id",System.Data.SqlDbType.Int);
			_tmp.Add("CodCategoriaSchedeMatricola",System.Data.SqlDbType.Int);
			_tmp.Add("NomeCampoBarcodeSchedeMatr",System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype = _tmp;
		}
		#endregion

		#region Metodi

		#region GetCollection
		/// <summary> 
		/// Ottiene la lista dei record della tabella che obbediscono ai criteri di ricerca impostati
		/// tramite il metodo AddWhere
		///</summary>
		public HH_Parametri_Weltario_Collection GetCollection()
		{
			return HH_Parametri_Weltario.GetByDataReader(GetSqlCommand());
		}
		#endregion

		#region GetCollectionPaged
		/// <summary> 
		/// Ottiene la lista dei record della tabella che obbediscono ai criteri di ricerca impostati
		/// tramite il metodo AddWhere, restituendoli paginati
		///</summary>
		public HH_Parametri_Weltario_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// The paged command must expose totaleRigheQuery for TotaleRighePerPaginazione to be
			// filled.
			return HH_Parametri_Weltario.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		#endregion

		#endregion

	}
}
