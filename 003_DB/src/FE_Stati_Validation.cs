
namespace DB
{
	/// <summary>
	/// Classe per la validazione dei dati della tabella "FE_Stati" prima delle operazioni di inserimento o aggiornamento.
	/// </summary>
	public class FE_Stati_Validation
	{
		/// <summary>
		/// This validation class has no members.
		/// </summary>
		public FE_Stati_Validation()
		{ }
	}
}
