/*
 * Sets up the shared query builder for the WF_Mod_Corpo_Categorie table and hands the commands it
 * builds to WF_Mod_Corpo_Categorie.GetByDataReader. The constructor sets the base SELECT texts,
 * which wrap the table in a derived table under its own name. It also records the SqlDbType of
 * each of the three columns.
 */
using System;
using System.Data;

namespace DB
{
    public class WF_Mod_Corpo_Categorie_Query : EntityQuery
    {
        public WF_Mod_Corpo_Categorie_Query()
            : base()
        {
            this.select = "SELECT * FROM (SELECT * FROM WF_Mod_Corpo_Categorie) AS WF_Mod_Corpo_Categorie";
            this.selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM WF_Mod_Corpo_Categorie) AS WF_Mod_Corpo_Categorie";

            this.ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
            this.ColumnCollectionSqldbtype.Add("wmg_flgObblig", SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype.Add("wmg_codiceTp", SqlDbType.Int);
            this.ColumnCollectionSqldbtype.Add("wmg_codiceWmc", SqlDbType.Int);
        }
        public WF_Mod_Corpo_Categorie_Collection GetCollection()
        {
            return WF_Mod_Corpo_Categorie.GetByDataReader(base.GetSqlCommand());
        }
        /// <summary>
        /// When the paged command's result has an int totaleRigheQuery column, GetByDataReader
        /// copies its first-row value into the collection's TotaleRighePerPaginazione.
        /// </summary>
        public WF_Mod_Corpo_Categorie_Collection GetCollectionPaged(
            Nullable<int> numPagina
            , int dimPagina
            , string ordineGriglia
            )
        {
            return WF_Mod_Corpo_Categorie.GetByDataReader(base.GetSqlCommandPaged(
            numPagina, dimPagina, ordineGriglia));
        }
    }
}
