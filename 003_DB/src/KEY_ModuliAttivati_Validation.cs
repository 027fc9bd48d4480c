
namespace DB
{
    /// <summary>
    /// Classe di validazione
    /// </summary>
    public class KEY_ModuliAttivati_Validation
    {
        /// <summary>
        /// Holds no rules of its own; the length limits are checked by Verifica on the entity.
        /// </summary>
        public KEY_ModuliAttivati_Validation() { }
    }
}
