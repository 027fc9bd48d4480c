namespace DB
{
	///<summary>
	/// Classe di validazione per la tabella WF_Email
	///</summary>
	public class WF_Email_Validation
	{
	}
}
