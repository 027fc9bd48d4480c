
namespace DB
{
	/// <summary>
	/// Estensioni e commenti alla classe AS_ImprontaInf_DitteBFDitteImpronta
	/// </summary>
    public class AS_ImprontaInf_DitteBFDitteImpronta_Validation 
    {
		#region Constructors
        /// <summary>
        /// Holds no members; this class only reserves a place for manual extensions to
        /// AS_ImprontaInf_DitteBFDitteImpronta.
        /// </summary>
        public AS_ImprontaInf_DitteBFDitteImpronta_Validation()
        {
        }
        #endregion
		#region Properties

		#endregion

    }
}
