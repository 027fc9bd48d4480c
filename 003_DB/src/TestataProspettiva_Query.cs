/*
 * Query builder for TestataProspettiva. The constructor sets the base select texts, each wrapping
 * the table in a subquery aliased with its own name, and gives the base class the SqlDbType of all
 * five columns. GetCollection and GetCollectionPaged pass the inherited command builders' output
 * to TestataProspettiva.GetByDataReader, which executes it and maps each row.
 */
using System.Data;


namespace DB {
	public class TestataProspettiva_Query : EntityQuery
	{
		public TestataProspettiva_Query()
            : base()
		{
            select = "SELECT * FROM (SELECT * FROM TestataProspettiva) AS TestataProspettiva";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM TestataProspettiva) AS TestataProspettiva";
            EntityQuery_ColumnSqlDbType ecsType = new EntityQuery_ColumnSqlDbType();
            ecsType.Add("Codice", SqlDbType.Int);
            ecsType.Add("Descrizione", SqlDbType.VarChar);
            ecsType.Add("CartellaCorrente", SqlDbType.Int);
            ecsType.Add("ProgressivoFile", SqlDbType.Int);
            ecsType.Add("Versioning", SqlDbType.VarChar);
            base.ColumnCollectionSqldbtype = ecsType;
		}

		public TestataProspettiva_Collection GetCollection()
		{
			return TestataProspettiva.GetByDataReader(GetSqlCommand());
		}

        //Paginazione
        public TestataProspettiva_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return TestataProspettiva.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }	
}
