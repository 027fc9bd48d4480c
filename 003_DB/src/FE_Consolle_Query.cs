/*
 * Configures the query builder for the FE_Consolle table. It sets the base select, which wraps the
 * table in a derived table aliased to the same name, and a top-one variant. It also maps every
 * column name to its SqlDbType and stores the map in ColumnCollectionSqldbtype. Both reading
 * methods take the command produced by the inherited builder and pass it to
 * FE_Consolle.GetByDataReader.
 */
using System.Data;

namespace DB
{	
	///<summary>
	/// Classe QUERY per la tabella FE_Consolle.
	///</summary>
	public class FE_Consolle_Query : EntityQuery
	{
		public FE_Consolle_Query()
		{		
			select = "SELECT * FROM (SELECT * FROM FE_Consolle) AS FE_Consolle";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_Consolle) AS FE_Consolle";
		
			// Each column that can be filtered needs an entry here with its SQL type.
			EntityQuery_ColumnSqlDbType tableColumns = new EntityQuery_ColumnSqlDbType();
			tableColumns.Add("ID_Record", SqlDbType.Int);
			tableColumns.Add("CodiceCategoria", SqlDbType.Int);
			tableColumns.Add("ChiaveRecordCategoria", SqlDbType.Int);
			tableColumns.Add("CodiceDitta", SqlDbType.VarChar);
			tableColumns.Add("CodiceDittaImprontaInformatica", SqlDbType.VarChar);
			tableColumns.Add("StatoCodice", SqlDbType.VarChar);
			tableColumns.Add("StatoSDI", SqlDbType.VarChar);
			tableColumns.Add("StatoPA", SqlDbType.VarChar);
			tableColumns.Add("NomeFileOriginale", SqlDbType.VarChar);
			tableColumns.Add("IdSdi", SqlDbType.VarChar);
			tableColumns.Add("DataInvioSdi", SqlDbType.DateTime);
			tableColumns.Add("DataPresaInCaricoPA", SqlDbType.DateTime);
			tableColumns.Add("U_MsgIdPec", SqlDbType.VarChar);
			tableColumns.Add("DataGenerazioneXML", SqlDbType.DateTime);
			tableColumns.Add("Note", SqlDbType.NVarChar);
			tableColumns.Add("DocData", SqlDbType.DateTime);
			tableColumns.Add("DocNum", SqlDbType.NVarChar);
			tableColumns.Add("DocTipo", SqlDbType.NVarChar);
			tableColumns.Add("DocCliente", SqlDbType.NVarChar);
			tableColumns.Add("DocClienteRagioneSociale", SqlDbType.NVarChar);
			tableColumns.Add("DocSerie", SqlDbType.NVarChar);
			tableColumns.Add("LoginModStatoManuale", SqlDbType.VarChar);
			tableColumns.Add("TipoArchiviazione", SqlDbType.NVarChar);
			tableColumns.Add("StatoDocEasy", SqlDbType.VarChar);
			ColumnCollectionSqldbtype = tableColumns;


		}
		
		public FE_Consolle_Collection GetCollection() {
			return FE_Consolle.GetByDataReader(this.GetSqlCommand());
		}

		/// <summary>
		/// The page number may be null; it is passed unchanged with page size and sort text to
		/// GetSqlCommandPaged.
		/// </summary>
		public FE_Consolle_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return FE_Consolle.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		
    }
}
