/*
 * Reads rows of the tabcauc table into tabcauc_Collection objects. The constructor fills the
 * inherited select and selectTop1 texts and a map from each column name to its SqlDbType, which it
 * stores in ColumnCollectionSqldbtype. Each GetCollection variant takes a command from the
 * inherited GetSqlCommand or GetSqlCommandPaged and passes it to tabcauc.GetByDataReader, which
 * builds the collection. The constructor must run before any of these calls, because they rely on
 * the fields it sets.
 */
using System;
using System.Data;
namespace DB
{
	/// <summary>
	/// The Query Class.
	/// </summary>
	public class tabcauc_Query : EntityQuery
	{
        #region Collection String Methods 
        /// <summary>
        /// This overload passes idDb unchanged to GetByDataReader together with the plain command,
        /// so it differs from the parameterless GetCollection only in that extra argument.
        /// </summary>
        public tabcauc_Collection GetCollection 
        ( 
             string idDb
        ) 
       { return (tabcauc.GetByDataReader (GetSqlCommand (), idDb)); }

        #endregion 

		#region Constructors
		public tabcauc_Query()
		{
            // The derived table is aliased with the table's own name, so the outer query exposes
            // the same column names under the same qualifier as the base table.
            this.select = @"SELECT * FROM (SELECT * FROM tabcauc) AS tabcauc";
            // The row limit sits inside the subquery, so TOP 1 is applied to the whole table
            // before anything is added to the outer query.
            this.selectTop1 = @"SELECT * FROM (SELECT Top 1 * FROM tabcauc) AS tabcauc";

			// Each key must match a real column name, since the map pairs names with SQL types;
			// columns left out of the map get no entry here.
			EntityQuery_ColumnSqlDbType ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();
			ColumnSqlDbType.Add("tb_codcauc", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_descauc", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tipreg", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tipmov", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_contiva", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_obbddoc", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_obbndoc", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_obbnpro", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_1", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_2", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_3", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_4", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_5", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_cd_1", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_2", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_3", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_4", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_5", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_tca_1", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_2", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_3", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_4", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_5", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_ca_1", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_2", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_3", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_4", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_5", SqlDbType.Int);
			// SmallInt columns hold values only from -32768 to 32767, so a code such as 40000
			// cannot be stored in tb_numregi.
			ColumnSqlDbType.Add("tb_numregi", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_totmacq", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_segnoiva", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_contiva2", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_segnoiva2", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tipreg2", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_numregi2", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_flcesp", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_flriten", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_flintra", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_caumovc", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_tcd_6", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_7", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_8", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_9", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tcd_10", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_cd_6", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_7", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_8", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_9", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_cd_10", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_tca_6", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_7", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_8", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_9", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tca_10", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_ca_6", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_7", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_8", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_9", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_ca_10", SqlDbType.Int);
			ColumnSqlDbType.Add("tb_gestdtciva", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_ccontriva", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_ccontriva2", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_caucsec", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_tipcont", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_pnint", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_tipuso", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_prisec", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_codcause", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_codcaupse", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_codcaupor", SqlDbType.SmallInt);
			ColumnSqlDbType.Add("tb_tdociva", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_stlg", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_seqobb", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_codcaucal", SqlDbType.VarChar);
			ColumnSqlDbType.Add("tb_codpcon", SqlDbType.VarChar);
			// These two are the only date columns in the map; every other column is typed as an
			// integer or a string.
			ColumnSqlDbType.Add("tb_cdatini", SqlDbType.DateTime);
			ColumnSqlDbType.Add("tb_cdatfin", SqlDbType.DateTime);
            // The map becomes usable through the base field only after this assignment, once every
            // column has been added.
            this.ColumnCollectionSqldbtype = ColumnSqlDbType;
    }
		#endregion

		#region Main Methods
			/// <summary>
			/// The command comes from the base class as configured by the constructor; an empty
			/// result should yield an empty collection rather than null.
			/// </summary>
			public tabcauc_Collection GetCollection()
			{
				return (tabcauc.GetByDataReader(GetSqlCommand()));
			}
			/// <summary>
			/// numPagina may be null, and it is passed unchanged together with dimPagina and
			/// ordineGriglia to GetSqlCommandPaged, which builds the paged command.
			/// </summary>
			public tabcauc_Collection GetCollectionPaged(Nullable< int> numPagina, int dimPagina, string ordineGriglia)
			{
				return (tabcauc.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia)));
			}
		#endregion
	} // End of Class
}
