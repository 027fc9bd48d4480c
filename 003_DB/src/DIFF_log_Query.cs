// Questo file &#232; stato generato automaticamente.
// Il suo contenuto potrebbe essere sovrascritto: possono esserci modifiche apportate in altro file
using System;
namespace DB
{
#region  Query
public class DIFF_log_Query : EntityQuery
{
    public DIFF_log_Query()
    {
        select = "SELECT * FROM  DIFF_log";
        // Wrapping the Top 1 query in a derived table aliased DIFF_log keeps the result
        // addressable under the table's own name.
        selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DIFF_log) AS DIFF_log";

        // Maps column names to SQL Server types; only these three columns are registered here.
        EntityQuery_ColumnSqlDbType colSqlDbType = new EntityQuery_ColumnSqlDbType();
        colSqlDbType.Add("Id_Elab", System.Data.SqlDbType.SmallInt);
        colSqlDbType.Add("DittaBusiness", System.Data.SqlDbType.VarChar);
        colSqlDbType.Add("Esito", System.Data.SqlDbType.VarChar);
        ColumnCollectionSqldbtype = colSqlDbType;
    }
	public DIFF_log_Query(bool booDistinct)
	{
		// Yields one row per distinct Id_Elab and DataElab pair with no other columns, while the
		// type map registers only DittaBusiness.
		select = "SELECT DISTINCT Id_Elab,DataElab FROM DIFF_log ";
		selectTop1 = "SELECT  * FROM (SELECT Top 1 * FROM DIFF_log) AS DIFF_log ";
		EntityQuery_ColumnSqlDbType colSqlDbType = new EntityQuery_ColumnSqlDbType();
		colSqlDbType.Add("DittaBusiness", System.Data.SqlDbType.VarChar);
		ColumnCollectionSqldbtype = colSqlDbType;
	}
    public DIFF_log_Collection GetCollection()
    {
        return DIFF_log.GetByDataReader(GetSqlCommand());
    }
	public DIFF_log_Collection GetCollectionDistinct()
	{
		// Rows go through GetByDataReaderDistinct rather than GetByDataReader, the reader that
		// GetCollection and GetCollectionPaged use.
		return DIFF_log.GetByDataReaderDistinct(GetSqlCommand());
	}
    public DIFF_log_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
    {
        // EntityQuery builds the paged command from page number, page size and ordering; rows are
        // then mapped as in GetCollection.
        return DIFF_log.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
    }
}
#endregion

}
