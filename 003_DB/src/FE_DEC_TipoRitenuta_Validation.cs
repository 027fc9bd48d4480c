
namespace DB
{
    /// <summary>
    /// Has no members, so it applies no validation.
    /// </summary>
    public class FE_DEC_TipoRitenuta_Validation
    {
        /// <summary>
        /// Costruttore vuoto
        /// </summary>
        public FE_DEC_TipoRitenuta_Validation()
        {
        }
    }

}
