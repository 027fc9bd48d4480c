
namespace DB
{
	/// <summary>
	/// Estensioni e commenti alla classe FE_DEC_TipoDocumento
	/// </summary>
    public class FE_DEC_TipoDocumento_Validation
    {
		#region Constructors
        /// <summary>
        /// Holds no members; the FE_DEC_TipoDocumento_Validation class only reserves a place for
        /// manual extensions.
        /// </summary>
        public FE_DEC_TipoDocumento_Validation()
        {
        }
        #endregion

		#region Properties

		#endregion
   }
}
