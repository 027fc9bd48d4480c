/*
 * Builds filtered and paged reads of AS_Postel_NomiProcedure on top of EntityQuery and passes each
 * resulting command to the entity's GetByDataReader.
 */
namespace DB
{
		public class AS_Postel_NomiProcedure_Query : EntityQuery
    	{
			public AS_Postel_NomiProcedure_Query()
			{
				// The derived table is aliased with the table's own name, so conditions qualified
				// with that name still resolve.
				select = "SELECT * FROM (SELECT * FROM AS_Postel_NomiProcedure) AS AS_Postel_NomiProcedure";
				selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_Postel_NomiProcedure) AS AS_Postel_NomiProcedure";
				EntityQuery_ColumnSqlDbType _tmpColumnSqlDbType = new EntityQuery_ColumnSqlDbType();
				// Codice is typed VarChar here, matching the string key the entity binds.
				_tmpColumnSqlDbType.Add(("Codice"), System.Data.SqlDbType.VarChar);
				_tmpColumnSqlDbType.Add(("Descrizione"), System.Data.SqlDbType.VarChar);
				_tmpColumnSqlDbType.Add(("NomeProcedura"), System.Data.SqlDbType.VarChar);
				ColumnCollectionSqldbtype = _tmpColumnSqlDbType;

			}
		 	public AS_Postel_NomiProcedure_Collection GetCollection()
			{
				return AS_Postel_NomiProcedure.GetByDataReader(GetSqlCommand());
			}
			public AS_Postel_NomiProcedure_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
			{
				// The page total is set only if the paged command returns a totaleRigheQuery
				// column.
				return AS_Postel_NomiProcedure.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
			}
	}
}
