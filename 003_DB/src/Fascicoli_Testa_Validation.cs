/*
 * Declares an empty public class in the DB namespace, with no members.
 */
namespace DB
{
    public class Fascicoli_Testa_Validation { }
}
