
/*
 * Declares a public class filtro_Validation with no members or behavior.
 */
namespace DB
{
    public class filtro_Validation
    {
     
    }
}
