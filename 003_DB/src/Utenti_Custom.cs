/*
 * Provides data access for the Utenti table with the same layout as the Parametri file: an empty
 * validation class, a List-based collection with a paging total, and an EntityQuery subclass. Its
 * constructor sets the SELECT texts and a map of ten columns, all VarChar, and its two collection
 * methods pass an inherited command to Utenti.GetByDataReader.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DB
{
    /////////////////////////////////////////////////////////////////////////////
    public class Utenti_Validation
    {

        public Utenti_Validation()
        {
        }


    }
    ///////////////////////////////////////////
    [Serializable]
    public class Utenti_Collection : List<Utenti>
    {
        private int _totaleRighePerPaginazione = 0;
        public Utenti_Collection()
        {
        }
        /// <summary>
        /// Independent of Count and starts at 0; the list never sets it itself.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get
            {
                return this._totaleRighePerPaginazione;
            }
            set
            {
                this._totaleRighePerPaginazione = value;
            }
        }
    }

    public class Utenti_Query : EntityQuery
    {
        #region Constructor

        public Utenti_Query()
        {
            this.select = "SELECT * FROM (SELECT * FROM Utenti) AS Utenti";
            // TOP 1 sits inside the derived table aliased Utenti, so the outer query reads at most
            // one user row.
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Utenti) AS Utenti";
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();

            // Only these ten columns get a declared type; any other column that SELECT * returns
            // is absent from the map.
            columns.Add("Login", SqlDbType.VarChar);
            columns.Add("Password", SqlDbType.VarChar);
            columns.Add("CartellaSorgente", SqlDbType.VarChar);
            columns.Add("CartellaScollegati", SqlDbType.VarChar);
            columns.Add("CartellaReindicizzati", SqlDbType.VarChar);
            columns.Add("CartellaModificati", SqlDbType.VarChar);
            columns.Add("AttivoWeb", SqlDbType.VarChar);
            columns.Add("Barcode_CartellaBase", SqlDbType.VarChar);
            columns.Add("Barcode_CartellaInputSpezzamento", SqlDbType.VarChar);
            columns.Add("Barcode_CartellaInputArchDiretta", SqlDbType.VarChar);
            ColumnCollectionSqldbtype = columns;
        }
        #endregion
        #region Collection Factory Method
        public Utenti_Collection GetCollection()
        {
            return Utenti.GetByDataReader(this.GetSqlCommand());
        }
        #endregion
        #region Collection Factory Method
        /// <summary>
        /// Arguments go unchanged to the inherited GetSqlCommandPaged, and Utenti.GetByDataReader
        /// builds the returned list.
        /// </summary>
        public Utenti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Utenti.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }

}
