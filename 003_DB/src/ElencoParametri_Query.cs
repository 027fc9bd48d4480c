/*
 * Configures the generic EntityQuery for ElencoParametri: the base SELECT texts and each column's
 * SQL type. It then passes the command it builds to ElencoParametri.GetByDataReader.
 */
using System;

namespace DB
{
    public class ElencoParametri_Query : EntityQuery
    {
        #region costruttore
        public ElencoParametri_Query()
            : base()
        {
            //query base
            this.select = "SELECT * FROM (SELECT * FROM ElencoParametri) AS ElencoParametri";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM ElencoParametri) AS ElencoParametri";
            //collezzione tipo colonne
            EntityQuery_ColumnSqlDbType collSqlType = new EntityQuery_ColumnSqlDbType();
            collSqlType.Add(ElencoParametri.Columns.IdParametro, System.Data.SqlDbType.Int);
            collSqlType.Add(ElencoParametri.Columns.DescrizioneParametro, System.Data.SqlDbType.NVarChar);
            this.ColumnCollectionSqldbtype = collSqlType;
             
           
        }
        #endregion


        #region Get

        public ElencoParametri_Collection GetCollection()
        {
            return ElencoParametri.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// numPagina may be null; GetSqlCommandPaged in the base class builds the paged command.
        /// </summary>
        public ElencoParametri_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            return ElencoParametri.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina ,ordineGriglia));
        }
        #endregion
    }
}
