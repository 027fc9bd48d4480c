
namespace DB
{
	/// <summary>
	/// Classe per la validazione dei dati della tabella "FE_DEC_Natura" prima delle operazioni di inserimento o aggiornamento.
	/// </summary>
	public class FE_DEC_Natura_Validation
	{
		/// <summary>
		/// This validation class has no members.
		/// </summary>
		public FE_DEC_Natura_Validation()
		{ }
	}
}
