
/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace DB
{
    public class Gruppi_Anagrafe_Validation
    {
        public Gruppi_Anagrafe_Validation()
        {
        }
    }
}
