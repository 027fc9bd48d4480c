
namespace DB
{
    /// <summary>
    /// Classe di validazione
    /// </summary>
    public class RecentPerMacchina_Validation
    {
        /// <summary>
        /// Holds no rules of its own; the length limits are checked by Verifica on the entity.
        /// </summary>
        public RecentPerMacchina_Validation() { }
    }
}
