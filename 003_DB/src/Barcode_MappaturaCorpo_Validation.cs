/*
 * Declares an empty class in the DB namespace with no members.
 */
namespace DB
{
    public class Barcode_MappaturaCorpo_Validation
    {
    }
}
