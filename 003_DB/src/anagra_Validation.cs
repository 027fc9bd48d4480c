/*
 * Declares anagra_Validation in namespace DB as an empty public class with no members.
 */
namespace DB
{
    public class anagra_Validation
    {

    }
}
