#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;


#endregion


namespace DB
{
    /// <summary>
    /// Validazione dell'entity MultiFile_Associazione.
    /// </summary>
    public class MultiFile_Associazione_Validation
    {
    }

    /// <summary>
    /// Lista di entity MultiFile_Associazione.
    /// </summary>
    [Serializable]
    public class MultiFile_Associazione_Collection : List<MultiFile_Associazione>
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
    /// Entity MultiFile_Associazione.
    /// 
    /// Utilizzare questa classe, per le selectQuery, per alimentare la BindingQuery del controllo ADOX_GridView.
    /// </summary>	
    public class MultiFile_Associazione_Query : EntityQuery
    {

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="MultiFile_Associazione_Query"/>.
        /// </summary>
        public MultiFile_Associazione_Query()
        {
            select = "SELECT * FROM (SELECT * FROM MultiFile_Associazione) AS MultiFile_Associazione";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM MultiFile_Associazione) AS MultiFile_Associazione";
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            columns.Add("IdAssociazione", SqlDbType.Int);
            columns.Add("CodiceCategoria", SqlDbType.Int);
            columns.Add("CodCampoCategoria", SqlDbType.Int);
            columns.Add("CodiceDittaCategoria", SqlDbType.VarChar);
            columns.Add("CodiceTabBase", SqlDbType.Int);
            columns.Add("CodiceDittaTabBase", SqlDbType.VarChar);
            columns.Add("ValoreKeyTabBase", SqlDbType.VarChar);

            ColumnCollectionSqldbtype = columns;

            
        }

        #endregion

        #region Public & Protected Methods

        /// <summary>
        /// Restituisce la lista delle entity.
        /// </summary>
        /// <returns>Lista <see cref="MultiFile_Associazione_Collection"/>.</returns>
        public MultiFile_Associazione_Collection GetCollection()
        {
            return MultiFile_Associazione.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce la lista delle entity, in modalità paginata.
        /// </summary>
		/// <param name="numPagina">Numero corrente di pagina.</param>
		/// <param name="dimPagina">Dimensione pagina.</param>
        /// <param name="ordineGriglia">Stringa di ordinamento. (es: Campo1 ASC,Campo2 DESC).</param>
        /// <returns>Lista <see cref="MultiFile_Associazione_Collection"/>.</returns>
        public MultiFile_Associazione_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return MultiFile_Associazione.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }

}
