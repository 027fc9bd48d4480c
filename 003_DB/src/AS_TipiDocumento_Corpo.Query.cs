/*
 * Provides the list and query types for AS_TipiDocumento_Corpo rows. The query sets its base
 * select statements and a map from each of the sixteen columns to its SqlDbType, and both fetch
 * methods hand the command built by the base class to AS_TipiDocumento_Corpo.GetByDataReader,
 * whose result they return.
 */
using System.Data;
using System;

namespace DB
{
	[Serializable()]
	public class AS_TipiDocumento_Corpo_Collection : System.Collections.Generic.List<AS_TipiDocumento_Corpo>
	{
		private int _totaleRighePerPaginazione = 0;
		public AS_TipiDocumento_Corpo_Collection()
		{

		}
		/// <summary>
		/// Defaults to 0 and changes only when a reader sets it.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}

	public class AS_TipiDocumento_Corpo_Query : EntityQuery
	{
		public AS_TipiDocumento_Corpo_Query()
		{
			// The derived table is aliased with the table's own name, so later clauses can refer
			// to its columns as if querying the table directly; selectTop1 does the same over a
			// single row.
			select = "SELECT * FROM (SELECT * FROM AS_TipiDocumento_Corpo) AS AS_TipiDocumento_Corpo";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_TipiDocumento_Corpo) AS AS_TipiDocumento_Corpo";
			EntityQuery_ColumnSqlDbType colonneDb = new EntityQuery_ColumnSqlDbType();
			colonneDb.Add("CodTipoDocumento", SqlDbType.Int);
			colonneDb.Add("CodCampo", SqlDbType.Int);
			colonneDb.Add("Descrizione", SqlDbType.VarChar);
			colonneDb.Add("Tipo", SqlDbType.VarChar);
			colonneDb.Add("Lunghezza", SqlDbType.SmallInt);
			colonneDb.Add("ProgressivoNumerico", SqlDbType.VarChar);
			colonneDb.Add("ProgressivoDataDa", SqlDbType.VarChar);
			colonneDb.Add("ProgressivoDataA", SqlDbType.VarChar);
			colonneDb.Add("CampoRottura", SqlDbType.VarChar);
			colonneDb.Add("Obbligatorio", SqlDbType.VarChar);
			colonneDb.Add("CampoControlloProgrLottoPrecedenti", SqlDbType.VarChar);
			colonneDb.Add("CodiceMetadatoPostel", SqlDbType.VarChar);
			colonneDb.Add("DataInizioValiditaDocumenti", SqlDbType.VarChar);
			colonneDb.Add("DataFineValiditaDocumenti", SqlDbType.VarChar);
			colonneDb.Add("CodCampoObbligatorietaAlternativa", SqlDbType.Int);
			colonneDb.Add("AttributoDocEasy", SqlDbType.NVarChar);
			this.ColumnCollectionSqldbtype = colonneDb;
		}

		public AS_TipiDocumento_Corpo_Collection GetCollection()
		{
			return AS_TipiDocumento_Corpo.GetByDataReader(this.GetSqlCommand());
		}

        /// <summary>
        /// Paging arguments go unchanged to the base class's GetSqlCommandPaged.
        /// </summary>
        public AS_TipiDocumento_Corpo_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            return AS_TipiDocumento_Corpo.GetByDataReader(this.GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
        }
    }

}
