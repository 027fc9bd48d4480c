using System.Collections.Generic;
using System.Data;

/// <summary>
/// Dictionary string/SqlDbType specializzata per ritornare i tipi di campi aggiornati della tabella di riferimento.
/// </summary>
public class EntityQuery_ColumnSqlDbType : Dictionary<string, SqlDbType>
{
}
