
namespace DB
{
	/// <summary>
	/// Classe per l'interrogazione della tabella FE_DEC_TipoDocumento
	/// Creazione: 06/04/2016 09.55.26
	/// </summary>
    public class FE_DEC_TipoDocumento_Query : EntityQuery
    {
        /// <summary>
        /// Costruttore
        /// <example>
	    /// <code>
		/// FE_DEC_TipoDocumento_Query q=new FE_DEC_TipoDocumento_Query();  
		/// q.AddWhere("nome",4);
        /// FE_DEC_TipoDocumento_Collection coll=q.GetCollection();
	    /// </code>
	    /// </example>
        /// </summary>
        public FE_DEC_TipoDocumento_Query() 
        {
            select = "SELECT * FROM (SELECT * FROM FE_DEC_TipoDocumento) AS FE_DEC_TipoDocumento";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_DEC_TipoDocumento) AS FE_DEC_TipoDocumento";
            // Gives the SQL type used for each column when the base class binds a filter value.
            EntityQuery_ColumnSqlDbType conv=new EntityQuery_ColumnSqlDbType();
            conv.Add("Codice",System.Data.SqlDbType.VarChar);
            conv.Add("Descrizione",System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = conv;
        }


        #region Metodi di restituzione collezioni
/// <summary>
/// Ritorna la collezione di FE_DEC_TipoDocumento associato ai parametri dinamici
/// </summary>
/// <returns>Collezione di FE_DEC_TipoDocumento_Collection</returns>
            public FE_DEC_TipoDocumento_Collection GetCollection()
            {
                return FE_DEC_TipoDocumento.GetByDataReader(GetSqlCommand());
            }

		/// <summary>
		/// Ritorna la collezione di FE_DEC_TipoDocumento associato ai parametri dinamici
		/// </summary>
		/// <returns>Collezione di FE_DEC_TipoDocumento_Collection</returns>
			public FE_DEC_TipoDocumento_Collection GetCollectionPaged(int? numPagina,int dimPagina,string ordineGriglia)
			{
				return FE_DEC_TipoDocumento.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
			}
			#endregion
	}
}
