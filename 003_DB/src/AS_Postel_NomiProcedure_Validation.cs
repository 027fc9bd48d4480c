
/*
 * Declares an empty public class in the DB namespace, with no members.
 */
namespace DB
{
	public class AS_Postel_NomiProcedure_Validation
	{
	}
}
