
namespace DB
{
    /// <summary>
    /// Classe di validazione
    /// </summary>
    public class Metadato_Validation
    {
        /// <summary>
        /// Holds no rules of its own.
        /// </summary>
        public Metadato_Validation() { }
    }
}
