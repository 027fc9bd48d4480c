
/*
 * Runs filtered reads of BUS_CampiBusiness_Temp and returns entity collections. The constructor
 * sets the select texts and each column's SQL type. Callers add conditions such as AddWhereUguale,
 * as GetByPk does, and then call GetCollection or GetCollectionPaged, which both pass their
 * command to BUS_CampiBusiness_Temp.GetByDataReader.
 */
namespace DB
{
	/// <summary>
	/// Metodi per estrapolare un campo della tabella BUS_CampiBusiness_Temp
	/// </summary>
	public class BUS_CampiBusiness_Temp_Query : EntityQuery
	{
		/// <summary>
		/// Costruttore base
		///</summary>
		public BUS_CampiBusiness_Temp_Query()
		{
			select = "SELECT * FROM (SELECT * FROM BUS_CampiBusiness_Temp) AS BUS_CampiBusiness_Temp";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_CampiBusiness_Temp) AS BUS_CampiBusiness_Temp";
			EntityQuery_ColumnSqlDbType colls = new EntityQuery_ColumnSqlDbType();
			colls.Add(BUS_CampiBusiness_Temp.Columns.instid, System.Data.SqlDbType.Int);
			colls.Add(BUS_CampiBusiness_Temp.Columns.NomeCampo, System.Data.SqlDbType.VarChar);
			colls.Add(BUS_CampiBusiness_Temp.Columns.Descrizione, System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype = colls;
		}

		public BUS_CampiBusiness_Temp_Collection GetCollection()
		{
			return BUS_CampiBusiness_Temp.GetByDataReader(base.GetSqlCommand());
		}

		/// <summary>
		/// GetByDataReader copies a totaleRigheQuery column from the first row, if it is present,
		/// into TotaleRighePerPaginazione; otherwise that value stays 0.
		/// </summary>
		public BUS_CampiBusiness_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return BUS_CampiBusiness_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
