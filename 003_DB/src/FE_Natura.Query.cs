#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;


#endregion


namespace DB
{
    /// <summary>
    /// Validazione dell'entity FE_Natura.
    /// </summary>
    public class FE_Natura_Validation
    {
    }

    /// <summary>
    /// Lista di entity FE_Natura.
    /// </summary>
    [Serializable]
    public class FE_Natura_Collection : List<FE_Natura>
    {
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
    /// Entity FE_Natura.
    /// 
    /// Utilizzare questa classe, per le selectQuery, per alimentare la BindingQuery del controllo ADOX_GridView.
    /// </summary>	
    public class FE_Natura_Query : EntityQuery
    {

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="FE_Natura_Query"/>.
        /// </summary>
        public FE_Natura_Query()
        {
            select = "SELECT * FROM (SELECT * FROM FE_Natura) AS FE_Natura";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_Natura) AS FE_Natura";
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            columns.Add("CodGestionale", SqlDbType.VarChar);
            columns.Add("CodFE", SqlDbType.VarChar);
            
            ColumnCollectionSqldbtype = columns;

            
        }

        #endregion

        #region Public & Protected Methods

        /// <summary>
        /// Restituisce la lista delle entity.
        /// </summary>
        /// <returns>Lista <see cref="FE_Natura_Collection"/>.</returns>
        public FE_Natura_Collection GetCollection()
        {
            return FE_Natura.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce la lista delle entity, in modalità paginata.
        /// </summary>
		/// <param name="numPagina">Numero corrente di pagina.</param>
		/// <param name="dimPagina">Dimensione pagina.</param>
        /// <param name="ordineGriglia">Stringa di ordinamento. (es: Campo1 ASC,Campo2 DESC).</param>
        /// <returns>Lista <see cref="FE_Natura_Collection"/>.</returns>
        public FE_Natura_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return FE_Natura.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }

}
