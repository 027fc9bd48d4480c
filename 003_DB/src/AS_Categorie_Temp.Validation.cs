

/*
 * Placeholder class with only an empty constructor and no rules.
 */
namespace DB
{
	public class AS_Categorie_Temp_Validation
	{
		public AS_Categorie_Temp_Validation()
		{

		}
	}
}
