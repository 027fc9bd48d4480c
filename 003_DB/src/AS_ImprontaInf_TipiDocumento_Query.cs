/*
 * Builds filtered and paged reads of AS_ImprontaInf_TipiDocumento on top of EntityQuery and hands
 * each resulting command to the entity's GetByDataReader.
 */
namespace DB
{
		public class AS_ImprontaInf_TipiDocumento_Query : EntityQuery
    	{
			public AS_ImprontaInf_TipiDocumento_Query()
			{
				// The table is wrapped as a derived table aliased with its own name, so conditions
				// qualified with the table name still resolve.
				select = "SELECT * FROM (SELECT * FROM AS_ImprontaInf_TipiDocumento) AS AS_ImprontaInf_TipiDocumento";
				selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_ImprontaInf_TipiDocumento) AS AS_ImprontaInf_TipiDocumento";
				EntityQuery_ColumnSqlDbType _tmpColumnSqlDbType = new EntityQuery_ColumnSqlDbType();
				// These SQL types match the ones AddParameters uses for the entity's columns.
				_tmpColumnSqlDbType.Add(("Codice"), System.Data.SqlDbType.SmallInt);
				_tmpColumnSqlDbType.Add(("Descrizione"), System.Data.SqlDbType.VarChar);
				_tmpColumnSqlDbType.Add(("ValoreTagXml"), System.Data.SqlDbType.VarChar);
				ColumnCollectionSqldbtype = _tmpColumnSqlDbType;

			}
		 	public AS_ImprontaInf_TipiDocumento_Collection GetCollection()
			{
				return AS_ImprontaInf_TipiDocumento.GetByDataReader(GetSqlCommand());
			}
			public AS_ImprontaInf_TipiDocumento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
			{
				// TotaleRighePerPaginazione is filled only if the paged command returns a
				// totaleRigheQuery column.
				return AS_ImprontaInf_TipiDocumento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
			}
	}
}
