using System.Data;

namespace DB
{
	/// <summary>
	/// Summary description for BUS_CodificaInternaOggetti.
	/// </summary>
	public class BUS_CodificaInternaOggetti_Query :  EntityQuery
	{
		public BUS_CodificaInternaOggetti_Query() : base()
		{	
			// Derived table aliased with the table name, so filters and ordering can refer to
			// plain column names.
			this.select = "SELECT * FROM (SELECT * FROM BUS_CodificaInternaOggetti) AS BUS_CodificaInternaOggetti";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_CodificaInternaOggetti) AS BUS_CodificaInternaOggetti";
			// All four columns are declared VarChar, so filter parameters on them are sent as
			// VarChar.
			EntityQuery_ColumnSqlDbType sqldtColumns = new EntityQuery_ColumnSqlDbType ();
			sqldtColumns.Add ("CodOggetto" , SqlDbType.VarChar);
			sqldtColumns.Add ("TipologiaOggetto" , SqlDbType.VarChar);
			sqldtColumns.Add ("CodificaInterna" , SqlDbType.VarChar);
			sqldtColumns.Add ("DescrizioneEstesa" , SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = sqldtColumns;
		}

		public BUS_CodificaInternaOggetti_Collection GetCollection()
		{
			return BUS_CodificaInternaOggetti.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// N.B la select è diversa dalla GetCollection() presente su BUS_CodificaInternaOggetti perché contiene anche SQL_CALC_FOUND_ROWS (mysql) o TOT_RECORD (sql server). Totale rowset può essere letto nella collection BUS_CodificaInternaOggetti_Collection.TotaleRighePerPaginazione
		/// </summary>
		/// <param name="numPagina"></param>
		/// <param name="dimPagina"></param>
		/// <param name="ordineGriglia"></param>
		/// <returns></returns>
		public BUS_CodificaInternaOggetti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return BUS_CodificaInternaOggetti.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
