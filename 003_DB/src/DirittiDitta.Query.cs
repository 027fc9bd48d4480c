/*
 * Supplies the list type and the query builder for DirittiDitta rows. The query fixes the base
 * SELECT and the SQL type of each filterable column, and its two fetch methods pass the built
 * command to DirittiDitta.GetByDataReader, which fills a DirittiDitta_Collection.
 */
using System;

namespace DB
{

    public class DirittiDitta_Validation
    {
        public DirittiDitta_Validation()
        {
        }
    }
    #region Collection

    /// <summary>
    /// Genericlist di <code>DirittiDitta</code> Plurale di DirittiDitta
    /// </summary>
    [Serializable()]
    public class DirittiDitta_Collection : System.Collections.Generic.List<DirittiDitta>
    {
        /// <summary>
        /// Holds the total row count of a paged query, separate from Count, which only holds the
        /// rows loaded; it stays 0 unless the loader sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public DirittiDitta_Collection()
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
    /// Query specializzata x DirittiDitta
    /// </summary>
    public class DirittiDitta_Query : EntityQuery
    {
        public DirittiDitta_Query()
        {
            select = "SELECT * FROM (SELECT * FROM DirittiDitta) AS DirittiDitta";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DirittiDitta) AS DirittiDitta";

            // Codice is the only column registered as Int; the other four are bound as VarChar.
            EntityQuery_ColumnSqlDbType column = new EntityQuery_ColumnSqlDbType();

            column.Add("Ditta", System.Data.SqlDbType.VarChar);
            column.Add("Tipo", System.Data.SqlDbType.VarChar);
            column.Add("Codice", System.Data.SqlDbType.Int);
            column.Add("Lettura", System.Data.SqlDbType.VarChar);
            column.Add("Scrittura", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = column;
        }

        public DirittiDitta_Collection GetCollection()
        {
            return DirittiDitta.GetByDataReader(GetSqlCommand());
        }
        /// <summary>
        /// numPagina may be null and is handed to GetSqlCommandPaged unchanged, together with page
        /// size and sort text.
        /// </summary>
        public DirittiDitta_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return DirittiDitta.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
    #endregion
}
