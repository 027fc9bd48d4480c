using System.Data;

namespace DB
{
	/// <summary>
	/// Classe di query che estende la classe "EntityQuery".
	/// Utilizzare questa classe per comporre una query da passare come parametro al costructor di una classe di collezione, per reperire un elenco
	/// di oggetti, provenienti dalla base dati.
	/// </summary>
	public class FE_Stati_Query : EntityQuery
	{
		public FE_Stati_Query()
			: base()
		{
			// The inner query is wrapped in an alias so that EntityQuery can add WHERE and paging
			// on the outer query.
			this.select = "SELECT * FROM (SELECT * FROM FE_Stati) AS FE_Stati";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_Stati) AS FE_Stati";
			EntityQuery_ColumnSqlDbType cs = new EntityQuery_ColumnSqlDbType();
			
			cs.Add("codice", SqlDbType.VarChar);
			cs.Add("descr", SqlDbType.VarChar);
			// "order" is a reserved SQL word, so whatever builds the filter text must bracket it
			// if it is used as a filter.
			cs.Add("order", SqlDbType.Int);
			// IsSdi and IsPa are declared NVarChar while the other text columns are VarChar.
			cs.Add("IsSdi", SqlDbType.NVarChar);
			cs.Add("IsPa", SqlDbType.NVarChar);
			cs.Add("CodiceSdi", SqlDbType.VarChar);
			cs.Add("CodicePA", SqlDbType.VarChar);
			
			
			this.ColumnCollectionSqldbtype = cs;
		}
		public FE_Stati_Collection GetCollection()
		{
			 return FE_Stati.GetByDataReader(this.GetSqlCommand());
		}
		public FE_Stati_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			 return FE_Stati.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
