using System.Data;

namespace DB
{
	/// <summary>
	/// Classe di query che estende la classe "EntityQuery".
	/// Utilizzare questa classe per comporre una query da passare come parametro al costructor di una classe di collezione, per reperire un elenco
	/// di oggetti, provenienti dalla base dati.
	/// </summary>
	public class FE_TipoCassa_Query : EntityQuery
	{
		public FE_TipoCassa_Query()
			: base()
		{
			// The inner query is wrapped in an alias so that EntityQuery can add WHERE and paging
			// on the outer query.
			this.select = "SELECT * FROM (SELECT * FROM FE_TipoCassa) AS FE_TipoCassa";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_TipoCassa) AS FE_TipoCassa";
			// The declared types set the SqlDbType of the parameters built for each column in
			// filters.
			EntityQuery_ColumnSqlDbType cs = new EntityQuery_ColumnSqlDbType();
			
			cs.Add("CodGestionale", SqlDbType.VarChar);
			cs.Add("CodFE", SqlDbType.VarChar);
			
			
			this.ColumnCollectionSqldbtype = cs;
		}
		public FE_TipoCassa_Collection GetCollection()
		{
			 return FE_TipoCassa.GetByDataReader(this.GetSqlCommand());
		}
		public FE_TipoCassa_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			 return FE_TipoCassa.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
