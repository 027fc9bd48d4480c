using System;
using System.Data;



namespace DB
{
       /// <summary>
	/// Classe che rappresenta un record della tabella: BUS_Connessioni
	/// </summary>
	public class BUS_Connessioni_Validation
	{

    }
    /// <summary>
	/// Classe rappresenta una lista di record - ossia istanze della classe DB.BUS_Connessioni
	/// </summary>
	[Serializable()]
    
    public class BUS_Connessioni_Collection : System.Collections.Generic.List<BUS_Connessioni>
	{
        /// <summary>
        /// This holds the total row count read from the first row of a paged query, or 0 when the
        /// query does not provide it.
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
    /// Builds filtered and paged queries over BUS_Connessioni. GetByPk and GetByTipo rely on it.
    /// </summary>
    public class BUS_Connessioni_Query : EntityQuery
    {
        #region Constructors
        /// <summary>
        /// Crea una nuova query per l'entità BUS_Connessioni
        /// </summary>
        public BUS_Connessioni_Query()
        {
            // The derived table keeps the alias BUS_Connessioni, so filter conditions refer to the
            // table name.
            select = "SELECT * FROM (SELECT * FROM BUS_Connessioni) AS BUS_Connessioni";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_Connessioni) AS BUS_Connessioni";

            // All columns are VarChar, matching the types AddParameters uses when binding.
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            {
                columns.Add("AziendaBusiness", SqlDbType.VarChar);
                columns.Add("Descrizione", SqlDbType.VarChar);
                columns.Add("Server", SqlDbType.VarChar);
                columns.Add("Login", SqlDbType.VarChar);
                columns.Add("Password", SqlDbType.VarChar);
                columns.Add("Db", SqlDbType.VarChar);
                columns.Add("TipoArcProc", SqlDbType.VarChar);
                columns.Add("DbBusiness", SqlDbType.VarChar);
                columns.Add("TipoDatabase", SqlDbType.VarChar);

            }
            ColumnCollectionSqldbtype = columns;
        }
        #endregion


        #region Metodi
        /// <summary>
        /// Restituisce una collezione di DB.BUS_Connessioni eseguendo la query generata
        /// </summary>
        /// <returns>BUS_Connessioni_Collection</returns>
        public BUS_Connessioni_Collection GetCollection()
        {
            return BUS_Connessioni.GetByDataReader(GetSqlCommand());
        }


        /// <summary>
        /// Restiuisce una collezione di DB.BUS_Connessioni eseguendo la query generata, estratto i dati paginati
        /// </summary>
        /// <param name="numPagina">int</param>
        /// <param name="dimPagina">int</param>
        /// <param name="ordineGriglia">string</param>
        /// <returns>BUS_Connessioni_Collection</returns>
        public BUS_Connessioni_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // Results go through the same reader mapping, and the first row's total fills
            // TotaleRighePerPaginazione.
            return BUS_Connessioni.GetByDataReader(GetSqlCommandPaged( numPagina , dimPagina , ordineGriglia));
        }
        #endregion
    }
}
