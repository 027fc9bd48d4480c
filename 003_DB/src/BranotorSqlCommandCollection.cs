using System.Collections.Generic;
using System.Data.SqlClient;

/// <summary>
/// Dictionary Integer/SqlCommand specializzata per salvare SqlCommand da eseguire su singola transazione.
/// </summary>
public class BranotorDicCommand : Dictionary<int, SqlCommand>
{ }

/// <summary>
/// Keys are assigned in insertion order starting at 0, so the commands are numbered 0..Count-1.
/// ExecuteTransaction and AddCommandColl rely on this when they index by position.
/// </summary>
public class BranotorSqlCommandCollection : BranotorDicCommand
{
    private int index;

    public BranotorSqlCommandCollection()
    {
        // Starts at -1 so that the first AddCommand increments it to key 0.
        index = -1;
    }

    /// <summary>
    /// Aggiunge un comando ad una collection (utilizzata per l'esecuzione di multiple query su singola transazione)
    /// </summary>
    /// <param name="sql">Query da aggiungere</param>
    public void AddCommand(string sql)
    {
        SqlCommand cmd = new SqlCommand(sql);
        AddCommand(cmd);
    }

    /// <summary>
    /// Aggiunge un comando ad una collection (utilizzata per l'esecuzione di multiple query su singola transazione)
    /// </summary>
    /// <param name="cmd">SqlCommand da aggiungere</param>
    public void AddCommand(SqlCommand cmd)
    {
        //aggiunge l'oggetto cmd di tipo SqlCommand al dictionary collection
        index++;
        Add(index, cmd);
    }

    /// <summary>
    /// Aggiunge al command prima di eseguirlo.
    /// </summary>
    /// <param name="StoredProcedureName"></param>
    /// <param name="StoredProcedureParameterColl"></param>
    public void AddCommand(string StoredProcedureName, BranotorSqlParameterCollection StoredProcedureParameterColl)
    {
        //aggiunge il command
        AddCommand(BranotorSql.GetStoredProcedureSqlCommand(StoredProcedureName, StoredProcedureParameterColl));
    }

    /// <summary>
    /// Aggiunge collection di comandi ad una pre-esistente
    /// </summary>
    /// <param name="coll">Collection di comandi</param>
    public void AddCommandColl(BranotorSqlCommandCollection coll)
    {
        // This reads the source collection by key 0..Count-1. The same SqlCommand objects are
        // added, not copies, so both collections share them.
        for (int intC = 0; intC < coll.Count; intC++)
            AddCommand(coll[intC]);
    }
}
