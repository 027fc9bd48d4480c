/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace DB {
	public class TestataProspettiva_Validation
	{
		public TestataProspettiva_Validation()
		{

		}
	}
}
