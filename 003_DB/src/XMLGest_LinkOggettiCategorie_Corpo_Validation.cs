/*
 * Empty class: it holds no state, and its constructor does nothing.
 */
namespace DB
{
	public class XMLGest_LinkOggettiCategorie_Corpo_Validation
	{
		public XMLGest_LinkOggettiCategorie_Corpo_Validation()
		{
		}

	}

}
