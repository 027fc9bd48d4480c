#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;


#endregion


namespace DB
{
    /// <summary>
    /// Validazione dell'entity RicercaTestata.
    /// </summary>
    public class RicercaTestata_Validation
    {
    }

    /// <summary>
    /// Lista di entity RicercaTestata.
    /// </summary>
    [Serializable]
    public class RicercaTestata_Collection : List<RicercaTestata>
    {
        /// <summary>
        /// Total number of rows across all pages, kept apart from Count, which only reflects the
        /// rows loaded into this list. It stays 0 unless assigned.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Numero totale di righe, per la paginazione.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    /// <summary>
    /// Entity RicercaTestata.
    /// 
    /// Utilizzare questa classe, per le selectQuery, per alimentare la BindingQuery del controllo ADOX_GridView.
    /// </summary>	
    public class RicercaTestata_Query : EntityQuery
    {

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="RicercaTestata_Query"/>.
        /// </summary>
        public RicercaTestata_Query()
        {
            // The inner query is aliased with the table name, so the outer query still exposes the
            // columns as RicercaTestata.<column>.
            select = "SELECT * FROM (SELECT * FROM RicercaTestata) AS RicercaTestata";
            // TOP 1 without ORDER BY returns no particular row. Use it only where any row will do.
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM RicercaTestata) AS RicercaTestata";
            // Names and SQL types of the columns, handed to EntityQuery through
            // ColumnCollectionSqldbtype. The names must match the RicercaTestata columns.
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            columns.Add("IdTestataRicerca", SqlDbType.Int);
            columns.Add("Descrizione", SqlDbType.NVarChar);
            columns.Add("TipoQuery", SqlDbType.NVarChar);
            columns.Add("CodificaQuery", SqlDbType.NVarChar);
            columns.Add("VisualizzaRevisioni", SqlDbType.NVarChar);
            
            ColumnCollectionSqldbtype = columns;

            
        }

        #endregion

        #region Public & Protected Methods

        /// <summary>
        /// Restituisce la lista delle entity.
        /// </summary>
        /// <returns>Lista <see cref="RicercaTestata_Collection"/>.</returns>
        public RicercaTestata_Collection GetCollection()
        {
            return RicercaTestata.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce la lista delle entity, in modalità paginata.
        /// </summary>
		/// <param name="numPagina">Numero corrente di pagina.</param>
		/// <param name="dimPagina">Dimensione pagina.</param>
        /// <param name="ordineGriglia">Stringa di ordinamento. (es: Campo1 ASC,Campo2 DESC).</param>
        /// <returns>Lista <see cref="RicercaTestata_Collection"/>.</returns>
        public RicercaTestata_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return RicercaTestata.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }

}
namespace DB
{
    /// <summary>
    /// Validazione dell'entity RicercaDettaglio.
    /// </summary>
    public class RicercaDettaglio_Validation
    {
    }

    /// <summary>
    /// Lista di entity RicercaDettaglio.
    /// </summary>
    [Serializable]
    public class RicercaDettaglio_Collection : List<RicercaDettaglio>
    {
        /// <summary>
        /// Same meaning as in RicercaTestata_Collection: the total over all pages, not Count.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Numero totale di righe, per la paginazione.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    /// <summary>
    /// Entity RicercaDettaglio.
    /// 
    /// Utilizzare questa classe, per le selectQuery, per alimentare la BindingQuery del controllo ADOX_GridView.
    /// </summary>	
    public class RicercaDettaglio_Query : EntityQuery
    {

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="RicercaDettaglio_Query"/>.
        /// </summary>
        public RicercaDettaglio_Query()
        {
            // Aliased with the table name, as for RicercaTestata, so columns stay addressable as
            // RicercaDettaglio.<column>.
            select = "SELECT * FROM (SELECT * FROM RicercaDettaglio) AS RicercaDettaglio";
            // TOP 1 without ORDER BY returns no particular row.
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM RicercaDettaglio) AS RicercaDettaglio";
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            columns.Add("IdProgressivo", SqlDbType.Int);
            columns.Add("IdTestataRicerca", SqlDbType.Int);
            columns.Add("Tipo", SqlDbType.NVarChar);
            // NomeMetadato alone is registered as VarChar, which is non-Unicode. The other text
            // columns here are NVarChar.
            columns.Add("NomeMetadato", SqlDbType.VarChar);
            columns.Add("ElencoCategorie", SqlDbType.NVarChar);
            columns.Add("NomeCampoSistema", SqlDbType.NVarChar);
            columns.Add("Operatore", SqlDbType.NVarChar);
            columns.Add("ValoreRicerca1", SqlDbType.NVarChar);
            columns.Add("ValoreRicerca2", SqlDbType.NVarChar);

            ColumnCollectionSqldbtype = columns;

            
        }

        #endregion

        #region Public & Protected Methods

        /// <summary>
        /// Restituisce la lista delle entity.
        /// </summary>
        /// <returns>Lista <see cref="RicercaDettaglio_Collection"/>.</returns>
        public RicercaDettaglio_Collection GetCollection()
        {
            return RicercaDettaglio.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce la lista delle entity, in modalità paginata.
        /// </summary>
		/// <param name="numPagina">Numero corrente di pagina.</param>
		/// <param name="dimPagina">Dimensione pagina.</param>
        /// <param name="ordineGriglia">Stringa di ordinamento. (es: Campo1 ASC,Campo2 DESC).</param>
        /// <returns>Lista <see cref="RicercaDettaglio_Collection"/>.</returns>
        public RicercaDettaglio_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return RicercaDettaglio.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }
}
