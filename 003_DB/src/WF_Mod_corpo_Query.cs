/*
 * Query builder for the WF_Mod_Corpo table on top of EntityQuery. The constructor sets the base
 * SELECT texts and registers the SQL type of each column. GetCollection and GetCollectionPaged
 * take the command built by the base class and hand it to WF_Mod_Corpo.GetByDataReader, which
 * turns the rows into a WF_Mod_Corpo_Collection.
 */
namespace DB
{
    public class WF_Mod_Corpo_Query : EntityQuery
    {
        public WF_Mod_Corpo_Query() : base()
        {
            // The table is wrapped in a subquery that keeps its own name as alias, so conditions
            // added later can refer to WF_Mod_Corpo columns by that name.
            this.select = "SELECT * FROM (SELECT * FROM WF_Mod_Corpo) AS WF_Mod_Corpo";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM WF_Mod_Corpo) AS WF_Mod_Corpo";
            // Column name to SqlDbType map handed to the base class through
            // ColumnCollectionSqldbtype; its names match the table's columns.
            EntityQuery_ColumnSqlDbType ColumnCollection = new EntityQuery_ColumnSqlDbType();
            ColumnCollection.Add("wmc_codice", System.Data.SqlDbType.Int);
            ColumnCollection.Add("wmc_nRiga", System.Data.SqlDbType.Int);
            ColumnCollection.Add("wmc_CodiceWmt", System.Data.SqlDbType.Int);
            ColumnCollection.Add("wmc_nome", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_descrAtt", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_email", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_CodGruppo", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_flgChiusura", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_flgDocuFull", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_ggStima", System.Data.SqlDbType.Int);
            ColumnCollection.Add("wmc_padreId", System.Data.SqlDbType.Int);
            ColumnCollection.Add("wmc_flgCancPrevTask", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_flgAbiliNote", System.Data.SqlDbType.VarChar);
            ColumnCollection.Add("wmc_CodiceEmail", System.Data.SqlDbType.NVarChar);
            ColumnCollection.Add("wmc_flgDistattivo", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = ColumnCollection;
        }

        public WF_Mod_Corpo_Collection GetCollection()
        {
            return WF_Mod_Corpo.GetByDataReader(this.GetSqlCommand());
        }

        /// <summary>
        /// Paging values are passed to the base GetSqlCommandPaged unchanged.
        /// </summary>
        public WF_Mod_Corpo_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return WF_Mod_Corpo.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
