
/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace DB
{
	public class WF_Mod_Corpo_Categorie_Validation
	{
		public WF_Mod_Corpo_Categorie_Validation()
		{
		}
	}
}
