/*
 * Binds the generic query builder to the MultiFile_CategoriaTabBase table. The constructor sets
 * the base SELECT that filters are appended to and registers each column's SQL type. Both methods
 * pass the command the base class builds to GetByDataReader, plain or paged.
 */
using System;
namespace DB
{
	public class MultiFile_CategoriaTabBase_Query : EntityQuery
	{
		public MultiFile_CategoriaTabBase_Query()
			: base()
		{
			//query di base su cui concatenare le where condition
			this.select = "SELECT * FROM (SELECT * FROM MultiFile_CategoriaTabBase) AS MultiFile_CategoriaTabBase";
			//Select top 1 per ritornare collection con un solo elemento
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM MultiFile_CategoriaTabBase) AS MultiFile_CategoriaTabBase";
			// All three columns are registered as Int, matching the SqlDbType.Int given to them in
			// AddParameters.
			EntityQuery_ColumnSqlDbType c = new EntityQuery_ColumnSqlDbType();
			c.Add("CodiceCategoria", System.Data.SqlDbType.Int);
			c.Add("CodiceTabBase", System.Data.SqlDbType.Int);
			c.Add("ordine", System.Data.SqlDbType.Int);
			this.ColumnCollectionSqldbtype = c;
		}
		public MultiFile_CategoriaTabBase_Collection GetCollection()
		{
			return MultiFile_CategoriaTabBase.GetByDataReader(this.GetSqlCommand());
		}
		/// <summary>
		/// TotaleRighePerPaginazione is filled only when the paged command returns totaleRigheQuery
		/// on its first row.
		/// </summary>
		public MultiFile_CategoriaTabBase_Collection GetCollectionPaged(Int32? numPagina, Int32 dimPagina, string ordineGriglia)
		{
			return MultiFile_CategoriaTabBase.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
