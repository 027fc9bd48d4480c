/*
 * Sets up a query on Barcode_MappaturaTesta with the inherited select texts and a three-column
 * type map. The command built by the base, plain or paged, is turned into a
 * Barcode_MappaturaTesta_Collection by Barcode_MappaturaTesta.GetByDataReader.
 */
using System;
using System.Data;
namespace DB
{
	public class Barcode_MappaturaTesta_Query : EntityQuery
	{
		public Barcode_MappaturaTesta_Query()
		{
			// The derived table keeps the table's own name as its alias.
			select = "SELECT * FROM (SELECT * FROM Barcode_MappaturaTesta) AS Barcode_MappaturaTesta";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Barcode_MappaturaTesta) AS Barcode_MappaturaTesta";
			EntityQuery_ColumnSqlDbType columnsArray = new EntityQuery_ColumnSqlDbType();
			columnsArray.Add("Codice",SqlDbType.Int);
			columnsArray.Add("CodCategoria",SqlDbType.Int);
			columnsArray.Add("Descrizione",SqlDbType.VarChar);

			ColumnCollectionSqldbtype = columnsArray;
		}
		public Barcode_MappaturaTesta_Collection GetCollection()
		{
			return Barcode_MappaturaTesta.GetByDataReader(GetSqlCommand());
		}
		public Barcode_MappaturaTesta_Collection GetCollectionPaged(Int32? numPagina, Int32 dimPagina,string ordineGriglia)
		{
			return Barcode_MappaturaTesta.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
		}
	}
}
