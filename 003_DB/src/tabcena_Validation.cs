
/*
 * Validation class for tabcena that declares no members or rules.
 */
namespace DB
{
    public class tabcena_Validation
    {
    }
}
