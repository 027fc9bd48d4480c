
/*
 * Declares an empty class in namespace DB that has no members at all.
 */
namespace DB
{
	public class FE_DEC_CausalePagamento_Validation {

	}
}
