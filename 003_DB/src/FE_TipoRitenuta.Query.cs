/*
 * Supplies the list type and the query builder for FE_TipoRitenuta rows. The query registers two
 * filterable columns, both as VarChar, and its fetch methods send the built command to
 * FE_TipoRitenuta.GetByDataReader.
 */
using System;

namespace DB
{

    public class FE_TipoRitenuta_Validation
    {
        public FE_TipoRitenuta_Validation()
        {
        }
    }
    #region Collection

    /// <summary>
    /// Genericlist di <code>FE_TipoRitenuta</code> Plurale di FE_TipoRitenuta
    /// </summary>
    [Serializable()]
    public class FE_TipoRitenuta_Collection : System.Collections.Generic.List<FE_TipoRitenuta>
    {
        /// <summary>
        /// Holds a total taken from a paged result rather than Count; it remains 0 when the loader
        /// does not set it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public FE_TipoRitenuta_Collection()
        {
        }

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
    #endregion

    #region Query
    /// <summary>
    /// Query specializzata x FE_TipoRitenuta
    /// </summary>
    public class FE_TipoRitenuta_Query : EntityQuery
    {
        public FE_TipoRitenuta_Query()
        {
            // The table is wrapped in a derived table aliased with its own name, so the outer
            // query exposes its columns under that name.
            select = "SELECT * FROM (SELECT * FROM FE_TipoRitenuta) AS FE_TipoRitenuta";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_TipoRitenuta) AS FE_TipoRitenuta";

            EntityQuery_ColumnSqlDbType column = new EntityQuery_ColumnSqlDbType();

            // Only CodGestionale and CodFE are registered here, both as VarChar.
            column.Add("CodGestionale", System.Data.SqlDbType.VarChar);
            column.Add("CodFE", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = column;
        }

        public FE_TipoRitenuta_Collection GetCollection()
        {
            return FE_TipoRitenuta.GetByDataReader(GetSqlCommand());
        }
        /// <summary>
        /// numPagina is nullable and is passed on as is, together with page size and sort text.
        /// </summary>
        public FE_TipoRitenuta_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return FE_TipoRitenuta.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
    #endregion
}
