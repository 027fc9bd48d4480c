using System;

namespace DB
{
	/// <summary>
	/// 
    /// This class is used to build a filter to be applied when executing a
    /// query on the database. The class contains methods used for specifying the
    /// column names and their values along with different operators (=,<>, >, >=, <, <=)
    /// 
    /// </summary>
	public class CampiTabella_Query:EntityQuery
	{
		/// <summary>
		/// Wrapping the base select as a derived table aliased CampiTabella keeps the column names
		/// usable by the added filters and ordering.
		/// </summary>
		public CampiTabella_Query():base()
		{
			select="SELECT * FROM (SELECT * FROM CampiTabella) AS CampiTabella";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM CampiTabella) AS CampiTabella";

            // Each column is mapped to the same SqlDbType that AddParameters uses for it. A column
            // missing from this map has no declared type here.
            EntityQuery_ColumnSqlDbType tip = new EntityQuery_ColumnSqlDbType();
            tip.Add("CodTabella", System.Data.SqlDbType.Int );
            tip.Add("CodCampo", System.Data.SqlDbType.Int );
            tip.Add("Posizione", System.Data.SqlDbType.Int );
            tip.Add("Nome", System.Data.SqlDbType.VarChar );
            tip.Add("Tipo", System.Data.SqlDbType.VarChar );
            tip.Add("Lunghezza", System.Data.SqlDbType.SmallInt );
            tip.Add("ChiavePrimaria", System.Data.SqlDbType.VarChar );
            tip.Add("ValDefault", System.Data.SqlDbType.VarChar );
            tip.Add("Univoco", System.Data.SqlDbType.VarChar );
            tip.Add("Obbligatorio", System.Data.SqlDbType.VarChar );
            tip.Add("Visibile", System.Data.SqlDbType.VarChar );
            tip.Add("Autoincrementante", System.Data.SqlDbType.VarChar );
            tip.Add("Metadato", System.Data.SqlDbType.VarChar );
            tip.Add("CampoOggettoBus", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = tip;

        }

		/// <summary>
		/// An empty result gives an empty collection. The null returns come from the static helpers
		/// on CampiTabella.
		/// </summary>
		public  CampiTabella_Collection GetCollection()
		{
            return CampiTabella.GetByDataReader(GetSqlCommand());
		}

        public CampiTabella_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            return CampiTabella.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    
	}
}
