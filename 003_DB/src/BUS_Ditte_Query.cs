
namespace DB
{
	/// <summary>
	/// Classe per l'interrogazione della tabella BUS_Ditte
	/// Creazione: 08/04/2016 09.30.27
	/// </summary>
    public class BUS_Ditte_Query : EntityQuery
    {
        /// <summary>
        /// Costruttore
        /// <example>
	    /// <code>
		/// BUS_Ditte_Query q=new BUS_Ditte_Query();  
		/// q.AddWhere("nome",4);
        /// BUS_Ditte_Collection coll=q.GetCollection();
	    /// </code>
	    /// </example>
        /// </summary>
        public BUS_Ditte_Query() 
        {
            select = "SELECT * FROM (SELECT * FROM BUS_Ditte) AS BUS_Ditte";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_Ditte) AS BUS_Ditte";
            // All three columns are bound as VarChar when filtered.
            EntityQuery_ColumnSqlDbType conv=new EntityQuery_ColumnSqlDbType();
            conv.Add("DittaBed",System.Data.SqlDbType.VarChar);
            conv.Add("AziendaBusiness",System.Data.SqlDbType.VarChar);
            conv.Add("DittaBusiness",System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = conv;
        }


        #region Metodi di restituzione collezioni
/// <summary>
/// Ritorna la collezione di BUS_Ditte associato ai parametri dinamici
/// </summary>
/// <returns>Collezione di BUS_Ditte_Collection</returns>
            public BUS_Ditte_Collection GetCollection()
            {
                return BUS_Ditte.GetByDataReader(GetSqlCommand());
            }

		/// <summary>
		/// Ritorna la collezione di BUS_Ditte associato ai parametri dinamici
		/// </summary>
		/// <returns>Collezione di BUS_Ditte_Collection</returns>
			public BUS_Ditte_Collection GetCollectionPaged(int? numPagina,int dimPagina,string ordineGriglia)
			{
				return BUS_Ditte.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
			}
			#endregion
	}
}
