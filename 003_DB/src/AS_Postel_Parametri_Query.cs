/*
 * Configures the EntityQuery base class for the AS_Postel_Parametri table and runs the commands
 * that class builds through AS_Postel_Parametri.GetByDataReader. The constructor supplies the
 * SELECT texts and a map from column name to SqlDbType. AS_Postel_Parametri.GetByPk uses this
 * class for its Id lookup. Reads return a collection whose TotaleRighePerPaginazione is set only
 * when the command's rows carry a totaleRigheQuery column.
 */
using System;


namespace DB
{
    public class AS_Postel_Parametri_Query : EntityQuery
    {

        //Costruttore
        public AS_Postel_Parametri_Query()
        {
            select = "SELECT * FROM (SELECT * FROM AS_Postel_Parametri) AS AS_Postel_Parametri";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_Postel_Parametri) AS AS_Postel_Parametri";
            EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype_tmp = new EntityQuery_ColumnSqlDbType();
            // Id, PortaHttp, DimensioneMaxPdfPostel and LimitePagDocumentiGrandi are Int, matching
            // the int? properties; the other eight columns are VarChar.
            ColumnCollectionSqldbtype_tmp.Add("Id", System.Data.SqlDbType.Int);
            ColumnCollectionSqldbtype_tmp.Add("XmlDiTest", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("ZCode", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("Username", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("Password", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("DominioHttp", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("PageHttp", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("PortaHttp", System.Data.SqlDbType.Int);
            ColumnCollectionSqldbtype_tmp.Add("DimensioneMaxPdfPostel", System.Data.SqlDbType.Int);
            ColumnCollectionSqldbtype_tmp.Add("LimitePagDocumentiGrandi", System.Data.SqlDbType.Int);
            ColumnCollectionSqldbtype_tmp.Add("WorkProcessId", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("WorkProcessIdDocGrandi", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = ColumnCollectionSqldbtype_tmp;
        }

        public AS_Postel_Parametri_Collection GetCollection()
        {
            return AS_Postel_Parametri.GetByDataReader(GetSqlCommand());
        }

        public AS_Postel_Parametri_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            // The page number may be null and is passed on unchanged, together with the page size
            // and ordering, to the base class.
            return AS_Postel_Parametri.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }
}
