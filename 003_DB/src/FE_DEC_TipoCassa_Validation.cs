
/*
 * Empty class: it holds no state, and its constructor does nothing.
 */
namespace DB
{
	public class FE_DEC_TipoCassa_Validation
	{
		public FE_DEC_TipoCassa_Validation()
		{
		}

	}

}
