using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Dictionary Integer/SqlParameter specializzata per salvare parametri da passare ad una query o stored procedure..
/// </summary>
public class BranotorDicParameter : Dictionary<int, SqlParameter>
{ }

/// <summary>
/// Keys are numbered 0..Count-1 in insertion order. GetStoredProcedureSqlCommand depends on this to
/// add the parameters by position.
/// </summary>
public class BranotorSqlParameterCollection : BranotorDicParameter
{
    private int index;

    public BranotorSqlParameterCollection()
    {
        index = -1;
    }

    /// <summary>
    /// Aggiunge un parametro specificandone le proprietà
    /// </summary>
    /// <param name="name">Nome del parametro</param>
    /// <param name="type">Tipo del parametro (SqlServer)</param>
    /// <param name="value">Valore del parametro</param>
    public void AddParameter(string name, SqlDbType type, object value)
    {
        SqlParameter par = new SqlParameter(name, type);
        par.Value = value;
        AddParameter(par);
    }

    /// <summary>
    /// Aggiunge un parametro tramite oggetto SqlParameter
    /// </summary>
    /// <param name="par">Oggetto SqlParameter da aggiungere</param>
    public void AddParameter(SqlParameter par)
    {
        index++;
        // Every name is normalised to begin with "@" before it is stored. For example, "Id"
        // becomes "@Id".
        par.ParameterName = cName(par.ParameterName);
        Add(index, par);
    }

    /// <summary>
    /// Verifica dell'impostazione del parametro, includendo il simbolo @ inizio stringa.
    /// </summary>
    /// <param name="name">Nome del parametro da verificare</param>
    /// <returns>@name</returns>
    private string cName(string name)
    {
        // An empty name makes Substring throw, and a null name throws before any check. The name
        // must have at least one character.
        if (name.Substring(0, 1) == "@")
            return name;
        else
            return "@" + name;
    }
}
