/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace DB {
	public class WF_Attivita_Gruppi_Validation
	{
		public WF_Attivita_Gruppi_Validation()
		{

		}
	}
}
