using System.Data;

namespace DB
{
	/// <summary>
	/// Summary description for Barcode_Transcodifiche.
	/// </summary>
	public class Barcode_Transcodifiche_Query :  EntityQuery
	{
		public Barcode_Transcodifiche_Query() : base()
		{	
			// Derived table keeps the table name as its alias, so filters can use plain column
			// names.
			this.select = "SELECT * FROM (SELECT * FROM Barcode_Transcodifiche) AS Barcode_Transcodifiche";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Barcode_Transcodifiche) AS Barcode_Transcodifiche";
			// Type map for filter parameters. Id is Int and the rest are VarChar.
			EntityQuery_ColumnSqlDbType sqldtColumns = new EntityQuery_ColumnSqlDbType ();
			sqldtColumns.Add ("Id" , SqlDbType.Int);
			sqldtColumns.Add ("Tipo" , SqlDbType.VarChar);
			sqldtColumns.Add ("StringaDaSostituire" , SqlDbType.VarChar);
			sqldtColumns.Add ("StringaSostitutiva" , SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = sqldtColumns;
		}

		public Barcode_Transcodifiche_Collection GetCollection()
		{
			return Barcode_Transcodifiche.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// N.B la select è diversa dalla GetCollection() presente su Barcode_Transcodifiche perché contiene anche SQL_CALC_FOUND_ROWS (mysql) o TOT_RECORD (sql server). Totale rowset può essere letto nella collection Barcode_Transcodifiche_Collection.TotaleRighePerPaginazione
		/// </summary>
		/// <param name="numPagina"></param>
		/// <param name="dimPagina"></param>
		/// <param name="ordineGriglia"></param>
		/// <returns></returns>
		public Barcode_Transcodifiche_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return Barcode_Transcodifiche.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
