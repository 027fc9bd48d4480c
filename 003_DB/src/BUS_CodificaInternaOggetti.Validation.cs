

namespace DB
{
	/// <summary>
	/// Summary description for BUS_CodificaInternaOggetti.
	/// </summary>
	public class BUS_CodificaInternaOggetti_Validation
	{
        /// <summary>
        /// Empty placeholder: it holds no rules, and the constructor does nothing.
        /// </summary>
        public BUS_CodificaInternaOggetti_Validation()
		{
			
		}
	}
}
