#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;


#endregion


namespace DB
{
    /// <summary>
    /// Validazione dell'entity AS_Categorie.
    /// </summary>
    public class AS_Categorie_Validation
    {
    }

    /// <summary>
    /// Lista di entity AS_Categorie.
    /// </summary>
    [Serializable]
    public class AS_Categorie_Collection : List<AS_Categorie>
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
    /// Entity AS_Categorie.
    /// 
    /// Utilizzare questa classe, per le selectQuery, per alimentare la BindingQuery del controllo ADOX_GridView.
    /// </summary>	
    public class AS_Categorie_Query : EntityQuery
    {

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="AS_Categorie_Query"/>.
        /// </summary>
        public AS_Categorie_Query()
        {
            select = "SELECT * FROM (SELECT * FROM AS_Categorie) AS AS_Categorie";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_Categorie) AS AS_Categorie";
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            columns.Add("CodCategoria", SqlDbType.Int);
            columns.Add("CodTipoDocumento", SqlDbType.Int);
            columns.Add("CodClasseRaggruppamento", SqlDbType.VarChar);
            
            ColumnCollectionSqldbtype = columns;

            
        }

        #endregion

        #region Public & Protected Methods

        /// <summary>
        /// Restituisce la lista delle entity.
        /// </summary>
        /// <returns>Lista <see cref="AS_Categorie_Collection"/>.</returns>
        public AS_Categorie_Collection GetCollection()
        {
            return AS_Categorie.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce la lista delle entity, in modalità paginata.
        /// </summary>
		/// <param name="numPagina">Numero corrente di pagina.</param>
		/// <param name="dimPagina">Dimensione pagina.</param>
        /// <param name="ordineGriglia">Stringa di ordinamento. (es: Campo1 ASC,Campo2 DESC).</param>
        /// <returns>Lista <see cref="AS_Categorie_Collection"/>.</returns>
        public AS_Categorie_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return AS_Categorie.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }

}
