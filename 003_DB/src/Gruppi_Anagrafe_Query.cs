
/*
 * Builds queries for the Gruppi_Anagrafe table on EntityQuery. It sets the wrapped SELECT and
 * top-1 text and registers the SQL type of three columns, all VarChar. GetCollection and
 * GetCollectionPaged pass the resulting commands to Gruppi_Anagrafe.GetByDataReader to build a
 * Gruppi_Anagrafe_Collection.
 */
namespace DB
{
    public class Gruppi_Anagrafe_Query : EntityQuery
    {
        public Gruppi_Anagrafe_Query()
            : base()
        {
            this.select = "SELECT * FROM (SELECT * FROM Gruppi_Anagrafe) AS Gruppi_Anagrafe";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Gruppi_Anagrafe) AS Gruppi_Anagrafe";

            EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
            ColumnCollectionSqldbtype.Add("CodGruppo", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("DescrizioneEstesa", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("flagAmministratore", System.Data.SqlDbType.VarChar);

            this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype;
        }

        public Gruppi_Anagrafe_Collection GetCollection() { return Gruppi_Anagrafe.GetByDataReader(this.GetSqlCommand()); }
        public Gruppi_Anagrafe_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia ) { return Gruppi_Anagrafe.GetByDataReader(this.GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia)); }
    }
}
