namespace DB
{
	/// <summary>
	/// Classe di validazione per la tabella "anacesp" (Anagrafica tipologie cespiti )
	/// </summary>
	public class anacesp_Validation
	{
		/// <summary>
		/// This class holds no validation rules; field lengths are checked elsewhere.
		/// </summary>
		public anacesp_Validation()
		{
		}
	} 
}
