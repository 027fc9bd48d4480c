namespace DB
{
    using System.Data.SqlTypes;
    using System.Data.SqlClient;

    /// <summary>
    /// Holds no members; it defines no validation rules.
    /// </summary>
    public class Acquisizione_ValoriCorrenti_Validation
    {

    }
}
