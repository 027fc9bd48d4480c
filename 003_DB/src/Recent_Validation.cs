

/*
 * Declares an empty Recent_Validation class in the DB namespace, with no members.
 */
namespace DB
{
    public class Recent_Validation
    {
    }

}
