
/*
 * Builds queries for the FormatiFogli table on top of EntityQuery. The constructor sets the base
 * SELECT and a top-1 variant, each wrapping the table in a subquery aliased with its own name, and
 * registers the SQL type of every column. GetCollection and GetCollectionPaged hand the commands
 * EntityQuery builds to FormatiFogli.GetByDataReader, which turns the rows into a
 * FormatiFogli_Collection.
 */
namespace DB
{
    public class FormatiFogli_Query : EntityQuery
    {
        public FormatiFogli_Query()
            : base()
        {
            this.select = "SELECT * FROM (SELECT * FROM FormatiFogli) AS FormatiFogli";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FormatiFogli) AS FormatiFogli";

            EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
            ColumnCollectionSqldbtype.Add("Descrizione", System.Data.SqlDbType.VarChar);
		    ColumnCollectionSqldbtype.Add("Top_mm", System.Data.SqlDbType.Float);
		    ColumnCollectionSqldbtype.Add("Left_mm", System.Data.SqlDbType.Float);
		    ColumnCollectionSqldbtype.Add("Height_mm", System.Data.SqlDbType.Float);
		    ColumnCollectionSqldbtype.Add("Width_mm", System.Data.SqlDbType.Float);
		    ColumnCollectionSqldbtype.Add("ValoreCapabilityTwain", System.Data.SqlDbType.VarChar);

            this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype;
        }

        public FormatiFogli_Collection GetCollection() { return FormatiFogli.GetByDataReader(this.GetSqlCommand()); }
        public FormatiFogli_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia ) { return FormatiFogli.GetByDataReader(this.GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia)); }
    }
}
