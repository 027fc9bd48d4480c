

namespace DB {
	/// <summary>
	/// Classe di validatione completa per l'entità FE_DEC_CondizioniPagamento e Collection.
	/// </summary>
	public class FE_DEC_CondizioniPagamento_Validation {
		/// <summary>
		/// The class has no members, so constructing it performs no validation.
		/// </summary>
		public FE_DEC_CondizioniPagamento_Validation () {
		}
	}

}
