/*
 * Query builder for WF_Attivita_Gruppi. The constructor sets select texts wrapped in a subquery
 * aliased with the table name, and gives the base class the types of wmc_codice (int) and of the
 * NVarChar columns CodGruppo and Permesso. GetCollection and GetCollectionPaged pass the inherited
 * command builders' output to WF_Attivita_Gruppi.GetByDataReader.
 */
using System.Data;


namespace DB {
	public class WF_Attivita_Gruppi_Query : EntityQuery
	{
		public WF_Attivita_Gruppi_Query()
            : base()
		{
            select = "SELECT * FROM (SELECT * FROM WF_Attivita_Gruppi) AS WF_Attivita_Gruppi";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM WF_Attivita_Gruppi) AS WF_Attivita_Gruppi";
            EntityQuery_ColumnSqlDbType ecsType = new EntityQuery_ColumnSqlDbType();
            ecsType.Add("wmc_codice", SqlDbType.Int);
            ecsType.Add("CodGruppo", SqlDbType.NVarChar);
            ecsType.Add("Permesso", SqlDbType.NVarChar);
            base.ColumnCollectionSqldbtype = ecsType;
		}

		public WF_Attivita_Gruppi_Collection GetCollection()
		{
			return WF_Attivita_Gruppi.GetByDataReader(GetSqlCommand());
		}

        //Paginazione
        public WF_Attivita_Gruppi_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return WF_Attivita_Gruppi.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }	
}
