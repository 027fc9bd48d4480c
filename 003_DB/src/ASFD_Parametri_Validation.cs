/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
namespace DB
{
	public class ASFD_Parametri_Validation
	{
		public ASFD_Parametri_Validation()
		{}
	}
}
