/*
 * Describes how to read the AS_Lotti_Testata table for the EntityQuery base class. The constructor
 * fills in the plain and single-row SELECT texts and a map from column name to SqlDbType. The two
 * Get methods hand the command that the base builds from these to
 * AS_Lotti_Testata.GetByDataReader, which turns the rows into an AS_Lotti_Testata_Collection.
 * Filters and paging come from the base members GetSqlCommand and GetSqlCommandPaged.
 */
using System.Data;

namespace DB
{
	/// <summary>
	/// Summary description for AS_Lotti_Testata.
	/// </summary>
	public class AS_Lotti_Testata_Query :  EntityQuery
	{
		public AS_Lotti_Testata_Query() : base()
		{	
			// The table is wrapped in a derived table aliased with its own name, so the outer
			// query sees the same column names as the table itself.
			this.select = "SELECT * FROM (SELECT * FROM AS_Lotti_Testata) AS AS_Lotti_Testata";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_Lotti_Testata) AS AS_Lotti_Testata";
			// Each column's SQL type is listed here, and the names must match the table's column
			// names as spelled. The map is handed to the base once it is filled.
			EntityQuery_ColumnSqlDbType sqldtColumns = new EntityQuery_ColumnSqlDbType ();
			sqldtColumns.Add ("Codice" , SqlDbType.Int);
			sqldtColumns.Add ("CodiceDitta" , SqlDbType.VarChar);
			sqldtColumns.Add ("CodDescrittivo" , SqlDbType.VarChar);
			sqldtColumns.Add ("TipoDocumento" , SqlDbType.Int);
			sqldtColumns.Add ("ClasseRaggruppamento" , SqlDbType.VarChar);
			sqldtColumns.Add ("Stato" , SqlDbType.VarChar);
			sqldtColumns.Add ("DataCreazione" , SqlDbType.DateTime);
			sqldtColumns.Add ("DataChiusura" , SqlDbType.DateTime);
			sqldtColumns.Add ("DataFirma" , SqlDbType.DateTime);
			sqldtColumns.Add ("InizioProgressivo" , SqlDbType.Int);
			sqldtColumns.Add ("FineProgressivo" , SqlDbType.Int);
			sqldtColumns.Add ("InizioProgressivoData" , SqlDbType.DateTime);
			sqldtColumns.Add ("FineProgressivoData" , SqlDbType.DateTime);
			sqldtColumns.Add ("ValoreCampoRottura" , SqlDbType.VarChar);
			sqldtColumns.Add ("CodSupportoArchiviazioneMassa" , SqlDbType.VarChar);
			sqldtColumns.Add ("Note" , SqlDbType.VarChar);
			sqldtColumns.Add ("ValoreCampoRottura2" , SqlDbType.VarChar);
			sqldtColumns.Add ("SaltaControlliProgrConAltriLotti" , SqlDbType.VarChar);
			sqldtColumns.Add ("NomeXmlPerInvioAPostel" , SqlDbType.VarChar);
			sqldtColumns.Add ("RespintoDaPostel" , SqlDbType.VarChar);
			sqldtColumns.Add ("AnnoImpostaImprontaInf" , SqlDbType.SmallInt);
			sqldtColumns.Add ("CodiceAnagraficaDittaImprontaInf" , SqlDbType.VarChar);
			sqldtColumns.Add ("SaltaControlliProgrInLotto" , SqlDbType.VarChar);
			sqldtColumns.Add ("StatoDocEasy" , SqlDbType.NVarChar);
			sqldtColumns.Add ("ScartiDocEasy" , SqlDbType.NVarChar);
			this.ColumnCollectionSqldbtype = sqldtColumns;
		}

		public AS_Lotti_Testata_Collection GetCollection()
		{
			return AS_Lotti_Testata.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// N.B la select è diversa dalla GetCollection() presente su AS_Lotti_Testata perché contiene anche SQL_CALC_FOUND_ROWS (mysql) o TOT_RECORD (sql server). Totale rowset può essere letto nella collection AS_Lotti_Testata_Collection.TotaleRighePerPaginazione
		/// </summary>
		/// <param name="numPagina"></param>
		/// <param name="dimPagina"></param>
		/// <param name="ordineGriglia"></param>
		/// <returns></returns>
		public AS_Lotti_Testata_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// numPagina is nullable and passed on as given. Reading the rows is left to the same
			// GetByDataReader that GetCollection uses.
			return AS_Lotti_Testata.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
