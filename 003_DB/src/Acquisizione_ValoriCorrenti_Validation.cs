/*
 * Declares an empty public class in the DB namespace, with no members.
 */
namespace DB
{

    public class Acquisizione_ValoriCorrenti_Validation
    {

    }
}
