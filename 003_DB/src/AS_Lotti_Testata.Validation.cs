

namespace DB
{
	/// <summary>
	/// Summary description for AS_Lotti_Testata.
	/// </summary>
	public class AS_Lotti_Testata_Validation
	{
        /// <summary>
        /// Empty placeholder: it holds no rules, and the constructor does nothing.
        /// </summary>
        public AS_Lotti_Testata_Validation()
		{
			
		}
	}
}
