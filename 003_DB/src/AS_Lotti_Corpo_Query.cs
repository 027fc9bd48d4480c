/*
 * Sets up a query on AS_Lotti_Corpo with its select texts and a four-column type map. The command
 * built by the base, plain or paged, is turned into an AS_Lotti_Corpo_Collection by
 * AS_Lotti_Corpo.GetByDataReader.
 */
using System;
using System.Data;
namespace DB
{
	public class AS_Lotti_Corpo_Query : EntityQuery
	{
		public AS_Lotti_Corpo_Query()
		{
			select = "SELECT * FROM (SELECT * FROM AS_Lotti_Corpo) AS AS_Lotti_Corpo";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_Lotti_Corpo) AS AS_Lotti_Corpo";
			EntityQuery_ColumnSqlDbType columnsArray = new EntityQuery_ColumnSqlDbType();
			// The three code columns are Int and the last column is VarChar.
			columnsArray.Add("CodLotto",SqlDbType.Int);
			columnsArray.Add("CodCategoria",SqlDbType.Int);
			columnsArray.Add("CodCampo",SqlDbType.Int);
			columnsArray.Add("RespintoDaPostel",SqlDbType.VarChar);

			ColumnCollectionSqldbtype = columnsArray;
		}
		public AS_Lotti_Corpo_Collection GetCollection()
		{
			return AS_Lotti_Corpo.GetByDataReader(GetSqlCommand());
		}
		public AS_Lotti_Corpo_Collection GetCollectionPaged(Int32? numPagina, Int32 dimPagina,string ordineGriglia)
		{
			return AS_Lotti_Corpo.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
		}
	}
}
