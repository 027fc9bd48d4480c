using System;
using System.Data;
using System.Collections.Generic;

namespace DB
{
    /// <summary>
    /// Has no members, so it applies no validation to FE_TipoDocumento.
    /// </summary>
    public class FE_TipoDocumento_Validation
    {
        /// <summary>
        /// Costruttore vuoto
        /// </summary>
        public FE_TipoDocumento_Validation()
        {
        }
    }
    /// <summary>
    /// Collection di FE_TipoDocumento
    /// </summary>
    [Serializable]
    public class FE_TipoDocumento_Collection : List<FE_TipoDocumento>
    {
        /// <summary>
        /// Stays 0 unless the reader finds a totaleRigheQuery column on the first row.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        /// <summary>
        /// Metodo costruttore
        /// </summary>
        public FE_TipoDocumento_Collection()
        {
        }

        /// <summary>
        /// Restituisce il numero totale di righe disponibili per la Query che ha generato la Collection (usato per la paginzaione dei risultati) 
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get
            {
                return _totaleRighePerPaginazione;
            }
            set
            {
                _totaleRighePerPaginazione = value;
            }
        }
    }

    /// <summary>
    /// Classe per la gestione dei dati della tabella o vista FE_TipoDocumento
    /// </summary>
    public class FE_TipoDocumento_Query : EntityQuery
    {
        /// <summary>
        /// The table is wrapped in a subquery under its own name, so clauses appended by
        /// EntityQuery can refer to that alias. The type map tells the base class which SqlDbType
        /// to use for each column's filter parameter.
        /// </summary>
        public FE_TipoDocumento_Query()
        {
            //carico la query di default
            select = "SELECT * FROM (SELECT * FROM FE_TipoDocumento) AS FE_TipoDocumento";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_TipoDocumento) AS FE_TipoDocumento";
            EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
            ColumnCollectionSqldbtype.Add("CodGestionale", SqlDbType.VarChar);
            ColumnCollectionSqldbtype.Add("CodFE", SqlDbType.VarChar);
            ColumnCollectionSqldbtype.Add("CodiceCategoria", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("NumCampoDocData", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("NumCampoDocNum", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("NumCampoDocTipo", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("NumCampoDocCliente", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("NumCampoDocClienteRagioneSociale", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("NumCampoDocSerie", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("idCartellaDocEasy", SqlDbType.NVarChar);
            this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype;
        }
        /// <summary>
        /// Restituisce una Collection tipizzata di FE_TipoDocumento
        /// </summary>
        /// <returns>FE_TipoDocumento_Collection</returns>
        public FE_TipoDocumento_Collection GetCollection()
        {
            return FE_TipoDocumento.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce una Collection tipizzata di FE_TipoDocumento dall'esecuzione di una query paginata
        /// </summary>
        /// <param name="numPagina">int numero della pagina (non zero based)</param>
        /// <param name="dimPagina">int dimensione della pagina</param>
        /// <param name="ordineGriglia">string ordinamento aggiuntivo per le colonne (default "")</param>
        /// <returns></returns>
        public FE_TipoDocumento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina starts at 1. The total row count for paging reaches the collection through
            // totaleRigheQuery.
            return FE_TipoDocumento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }

}
