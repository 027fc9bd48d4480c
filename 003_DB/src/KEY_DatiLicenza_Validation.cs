namespace DB
{
	///<summary>
	/// Classe di validazione per la tabella KEY_DatiLicenza
	///</summary>
	public class KEY_DatiLicenza_Validation
	{
	}
}
