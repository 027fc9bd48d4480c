

namespace DB
{
	/// <summary>
	/// Summary description for Barcode_Transcodifiche.
	/// </summary>
	public class Barcode_Transcodifiche_Validation
	{
        /// <summary>
        /// Empty placeholder: it holds no rules, and the constructor does nothing.
        /// </summary>
        public Barcode_Transcodifiche_Validation()
		{
			
		}
	}
}
