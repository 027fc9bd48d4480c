/*
 * Builds filtered reads of the link table: callers add conditions with the inherited
 * AddWhereUguale and AddWhereIn, then GetCollection or GetCollectionPaged turns the built command
 * into entities through GetByDataReader. The constructor sets the base SELECT texts and records
 * each column's SQL type.
 */
using System;
using System.Data;

namespace DB
{
	/// <summary>
	/// Classe Query per BUS_Link_CampiOggetto_CampiCategoria
	/// </summary>
	public class BUS_Link_CampiOggetto_CampiCategoria_Query : EntityQuery
	{
		public BUS_Link_CampiOggetto_CampiCategoria_Query()
			:base()
		{
			// The table is wrapped in a derived table aliased with its own name, so later
			// conditions use the plain column names.
			this.select = "SELECT * FROM (SELECT * FROM BUS_Link_CampiOggetto_CampiCategoria) AS BUS_Link_CampiOggetto_CampiCategoria";
			this.selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM BUS_Link_CampiOggetto_CampiCategoria) AS BUS_Link_CampiOggetto_CampiCategoria";

			// These types match AddParameters in the entity class: three Int columns and five
			// VarChar.
			this.ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			this.ColumnCollectionSqldbtype.Add("AziendaBusiness", SqlDbType.VarChar); 
			this.ColumnCollectionSqldbtype.Add("CodOggetto", SqlDbType.VarChar); 
			this.ColumnCollectionSqldbtype.Add("ProgressivoTipo", SqlDbType.Int); 
			this.ColumnCollectionSqldbtype.Add("CodCategoria", SqlDbType.Int); 
			this.ColumnCollectionSqldbtype.Add("NomeCampoBus", SqlDbType.VarChar); 
			this.ColumnCollectionSqldbtype.Add("CodiceCampoBed", SqlDbType.Int); 
			this.ColumnCollectionSqldbtype.Add("Serie", SqlDbType.VarChar); 
			this.ColumnCollectionSqldbtype.Add("Registro", SqlDbType.VarChar); 
		}

		#region GetCollection

		public BUS_Link_CampiOggetto_CampiCategoria_Collection GetCollection()
		{
			return BUS_Link_CampiOggetto_CampiCategoria.GetByDataReader(GetSqlCommand());
		}

		#region GetCollectionPaged

        /// <summary>
        /// TotaleRighePerPaginazione is filled only if the paged command returns a totaleRigheQuery
        /// column.
        /// </summary>
        public BUS_Link_CampiOggetto_CampiCategoria_Collection GetCollectionPaged(System.Nullable<Int32> numPagina, int dimPagina, string ordineGriglia)
		{
            return BUS_Link_CampiOggetto_CampiCategoria.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		#endregion GetCollectionPaged

		#endregion GetCollection

	}
}
