/*
 * Query builder for Acquisizione_Profili. The constructor sets the base select texts, each
 * wrapping the table in a subquery aliased with its own name, and gives the base class each
 * column's SqlDbType. GetCollection and GetCollectionPaged pass the inherited command builders'
 * output to Acquisizione_Profili.GetByDataReader, which executes it and maps the rows.
 */
using System.Data;


namespace DB {
	public class Acquisizione_Profili_Query : EntityQuery
	{
		public Acquisizione_Profili_Query()
            : base()
		{
            select = "SELECT * FROM (SELECT * FROM Acquisizione_Profili) AS Acquisizione_Profili";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Acquisizione_Profili) AS Acquisizione_Profili";
            EntityQuery_ColumnSqlDbType ecsType = new EntityQuery_ColumnSqlDbType();
            ecsType.Add("Codice", SqlDbType.SmallInt);
            ecsType.Add("Utente", SqlDbType.VarChar);
            ecsType.Add("Descrizione", SqlDbType.VarChar);
            base.ColumnCollectionSqldbtype = ecsType;
		}

		public Acquisizione_Profili_Collection GetCollection()
		{
			return Acquisizione_Profili.GetByDataReader(GetSqlCommand());
		}

        //Paginazione
        public Acquisizione_Profili_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Acquisizione_Profili.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }	
}
