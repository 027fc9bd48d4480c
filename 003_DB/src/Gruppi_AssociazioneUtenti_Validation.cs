/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace DB {
	public class Gruppi_AssociazioneUtenti_Validation
	{
		public Gruppi_AssociazioneUtenti_Validation()
		{

		}
	}
}
