
/*
 * Reads Acquisizione_PreferenzeUtenti rows through the EntityQuery base, which builds the SQL
 * commands from the select text and typed column map set here; both collection methods then pass
 * the command to Acquisizione_PreferenzeUtenti.GetByDataReader to turn the rows into entities.
 */
namespace DB
{
    public class Acquisizione_PreferenzeUtenti_Query : EntityQuery
    {

        public Acquisizione_PreferenzeUtenti_Query()
        {
            // The inner SELECT is aliased with the table name, so the outer query can still refer
            // to the columns as Acquisizione_PreferenzeUtenti.Column.
            this.select = "SELECT * FROM (SELECT * FROM Acquisizione_PreferenzeUtenti) AS Acquisizione_PreferenzeUtenti";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Acquisizione_PreferenzeUtenti) AS Acquisizione_PreferenzeUtenti";

            // The SQL types here match those in Acquisizione_PreferenzeUtenti.AddParameters:
            // VarChar for Utente and LastPeriferica, SmallInt for LastProfilo.
            EntityQuery_ColumnSqlDbType c = new EntityQuery_ColumnSqlDbType();

            c.Add(Acquisizione_PreferenzeUtenti.Columns.Utente, System.Data.SqlDbType.VarChar);
            c.Add(Acquisizione_PreferenzeUtenti.Columns.LastProfilo, System.Data.SqlDbType.SmallInt);
            c.Add(Acquisizione_PreferenzeUtenti.Columns.LastPeriferica, System.Data.SqlDbType.VarChar);

            this.ColumnCollectionSqldbtype = c;
        }

        /// <summary>
        /// Hides the base GetCollection so that callers get the typed collection.
        /// </summary>
        public new Acquisizione_PreferenzeUtenti_Collection GetCollection()
        {
            return Acquisizione_PreferenzeUtenti.GetByDataReader(GetSqlCommand());
        }

        public Acquisizione_PreferenzeUtenti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Acquisizione_PreferenzeUtenti.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
