using System.Data;

namespace DB
{
	/// <summary>
	/// Summary description for BUS_CollegamentiPredefinitiTabBase_Testa.
	/// </summary>
	public class BUS_CollegamentiPredefinitiTabBase_Testa_Query :  EntityQuery
	{
		public BUS_CollegamentiPredefinitiTabBase_Testa_Query() : base()
		{	
			// Both selects wrap the table in a derived table that keeps the table's own name as
			// its alias, so filters and ordering can use the plain column names.
			this.select = "SELECT * FROM (SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Testa) AS BUS_CollegamentiPredefinitiTabBase_Testa";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_CollegamentiPredefinitiTabBase_Testa) AS BUS_CollegamentiPredefinitiTabBase_Testa";
			// Declares each column's SqlDbType, so filter parameters built on these columns get a
			// matching type.
			EntityQuery_ColumnSqlDbType sqldtColumns = new EntityQuery_ColumnSqlDbType ();
			sqldtColumns.Add ("CodTabBase" , SqlDbType.Int);
			sqldtColumns.Add ("DescrTabBase" , SqlDbType.VarChar);
			sqldtColumns.Add ("TabellaGestionale" , SqlDbType.VarChar);
			sqldtColumns.Add ("FiltroWhere" , SqlDbType.VarChar);
			sqldtColumns.Add ("CampoCodiceDittaGestionale" , SqlDbType.VarChar);
			sqldtColumns.Add ("Attivo" , SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = sqldtColumns;
		}

		public BUS_CollegamentiPredefinitiTabBase_Testa_Collection GetCollection()
		{
			return BUS_CollegamentiPredefinitiTabBase_Testa.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// N.B la select è diversa dalla GetCollection() presente su BUS_CollegamentiPredefinitiTabBase_Testa perché contiene anche SQL_CALC_FOUND_ROWS (mysql) o TOT_RECORD (sql server). Totale rowset può essere letto nella collection BUS_CollegamentiPredefinitiTabBase_Testa_Collection.TotaleRighePerPaginazione
		/// </summary>
		/// <param name="numPagina"></param>
		/// <param name="dimPagina"></param>
		/// <param name="ordineGriglia"></param>
		/// <returns></returns>
		public BUS_CollegamentiPredefinitiTabBase_Testa_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return BUS_CollegamentiPredefinitiTabBase_Testa.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
