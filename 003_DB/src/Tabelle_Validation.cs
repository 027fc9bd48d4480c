namespace DB
{
    /// <summary>
    /// Programmable Validation Logic for Tabelle
    /// </summary>
    public class Tabelle_Validation
    {
        /// <summary>
        /// This holds no rules yet, so constructing it validates nothing.
        /// </summary>
        public Tabelle_Validation()
        {
        }
    }
}
