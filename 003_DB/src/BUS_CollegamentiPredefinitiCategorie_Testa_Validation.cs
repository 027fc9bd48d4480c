
namespace DB
{
	#region BUS_CollegamentiPredefinitiCategorie_Testa_Validation
	///<summary>
    /// Classe di validazione per la classe <see cref="BUS_CollegamentiPredefinitiCategorie_Testa"/>.
    /// Serve per associare regole di validazione dei dati.
	///</summary>
	public class BUS_CollegamentiPredefinitiCategorie_Testa_Validation
	{
		/// <summary>
		/// It has no rules yet; an instance carries no state.
		/// </summary>
		public BUS_CollegamentiPredefinitiCategorie_Testa_Validation()
		{
		}
	}
	#endregion
}
