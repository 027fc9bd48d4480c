
/*
 * Empty class: it holds no state, and its constructor does nothing.
 */
namespace DB
{
	public class Fascicoli_DirittiGruppi_Temp_Validation
	{
		public Fascicoli_DirittiGruppi_Temp_Validation()
		{
		}

	}

}
