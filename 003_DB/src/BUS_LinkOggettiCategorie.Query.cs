using System;
using System.Data;



namespace DB
{
    /// <summary>
	/// Classe che rappresenta un record della tabella: BUS_LinkOggettiCategorie
	/// </summary>
	public class BUS_LinkOggettiCategorie_Validation
	{

    }

    /// <summary>
	/// Classe rappresenta una lista di record - ossia istanze della classe DB.BUS_LinkOggettiCategorie
	/// </summary>
	[Serializable()]
    
    public class BUS_LinkOggettiCategorie_Collection : System.Collections.Generic.List<BUS_LinkOggettiCategorie>
	{
        /// <summary>
        /// The total row count comes from the first row of a paged query. It stays 0 when the query
        /// does not return totaleRigheQuery.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        #region Proprietà
        /// <summary>
        /// Get/set il numero totale di righe se la query fornisce il totale
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get{ return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion

        #region Constructor

        #endregion

    }


	/// <summary>
	/// Builds filtered and paged queries over BUS_LinkOggettiCategorie. Execution and row mapping
	/// are delegated to BUS_LinkOggettiCategorie.GetByDataReader.
	/// </summary>
	public class BUS_LinkOggettiCategorie_Query : EntityQuery
	{

        #region Metodi
        /// <summary>
        /// Restituisce una collezione di DB.BUS_LinkOggettiCategorie eseguendo la query generata
        /// </summary>
        /// <returns>BUS_LinkOggettiCategorie_Collection</returns>
        public BUS_LinkOggettiCategorie_Collection GetCollection()
        {
            return BUS_LinkOggettiCategorie.GetByDataReader(GetSqlCommand());
        }


        /// <summary>
        /// Restiuisce una collezione di DB.BUS_LinkOggettiCategorie eseguendo la query generata, estratto i dati paginati
        /// </summary>
        /// <param name="numPagina">int</param>
        /// <param name="dimPagina">int</param>
        /// <param name="ordineGriglia">string</param>
        /// <returns>BUS_LinkOggettiCategorie_Collection</returns>
        public BUS_LinkOggettiCategorie_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // The total from a paged query is stored in TotaleRighePerPaginazione on the returned
            // collection.
            return BUS_LinkOggettiCategorie.GetByDataReader(GetSqlCommandPaged( numPagina , dimPagina , ordineGriglia));
        }
        #endregion


        #region Constructors


        /// <summary>
        /// Crea una nuova query per l'entità BUS_LinkOggettiCategorie
        /// </summary>
        public BUS_LinkOggettiCategorie_Query()
        {
            // The table is wrapped in a derived table with the same alias, so conditions added by
            // the base query can refer to the table name.
            select = "SELECT * FROM (SELECT * FROM BUS_LinkOggettiCategorie) AS BUS_LinkOggettiCategorie";
            selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM BUS_LinkOggettiCategorie) AS BUS_LinkOggettiCategorie";

            // These types are used to bind filter values. A column that is missing from this list
            // cannot be given its proper SqlDbType.
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            {
                columns.Add("AziendaBusiness", SqlDbType.VarChar);
                columns.Add("CodOggetto", SqlDbType.VarChar);
                columns.Add("ProgressivoTipo", SqlDbType.Int);
                columns.Add("CodCategoria", SqlDbType.Int);
                columns.Add("TipologiaOggetto", SqlDbType.VarChar);
                columns.Add("ArchiviazioneAutomatica", SqlDbType.VarChar);
                columns.Add("Serie", SqlDbType.VarChar);
                columns.Add("FascicoloAutomatico", SqlDbType.VarChar);
                columns.Add("TabellaGestionale", SqlDbType.VarChar);
                columns.Add("ArchiviazioneConBarcode", SqlDbType.VarChar);
                columns.Add("Registro", SqlDbType.VarChar);
                columns.Add("FiltroWhere", SqlDbType.NVarChar);
                columns.Add("wmt_Codice", SqlDbType.Int);
                columns.Add("FascicoliAutomaticiContabilizzazione", SqlDbType.VarChar);
                columns.Add("ArchiviazioneAutomaticaMassiva", SqlDbType.VarChar);

            }
            ColumnCollectionSqldbtype = columns;
        }
         #endregion
    }
}
