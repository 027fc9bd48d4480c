

namespace DB
{
	/// <summary>
	/// Declares no members, and constructing it has no effect.
	/// </summary>
	public class Barcode_Parametri_Validation
	{
		public Barcode_Parametri_Validation()
		{

		}
	}
}
