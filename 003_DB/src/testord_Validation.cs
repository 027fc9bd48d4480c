
/*
 * Declares a public class testord_Validation that defines no members at all.
 */
namespace DB
{
    public class testord_Validation
    {
      
    }
}
