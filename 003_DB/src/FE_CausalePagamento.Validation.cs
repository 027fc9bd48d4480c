
namespace DB
{
	/// <summary>
	/// Estensioni e commenti alla classe FE_CausalePagamento
	/// </summary>
    public class FE_CausalePagamento_Validation 
    {
		#region Constructors
        /// <summary>
        /// Holds no members; this class only reserves a place for manual extensions to
        /// FE_CausalePagamento.
        /// </summary>
        public FE_CausalePagamento_Validation()
        {
        }
        #endregion
		#region Properties
		#endregion

    }
}
