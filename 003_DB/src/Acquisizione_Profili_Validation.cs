/*
 * Declares Acquisizione_Profili_Validation, an empty class with only a parameterless constructor.
 */
namespace DB
{
    public class Acquisizione_Profili_Validation
    {
        public Acquisizione_Profili_Validation() { }
    }
}
