namespace DB
{
	/// <summary>
	/// Classe di validazione per la tabella "XMLGest_LinkOggettiCategorie_Testa" (Collection link oggetto/categorie (testa) )
	/// </summary>
	public class XMLGest_LinkOggettiCategorie_Testa_Validation
	{
		/// <summary>
		/// This class holds no validation rules; it is only a constructor.
		/// </summary>
		public XMLGest_LinkOggettiCategorie_Testa_Validation()
		{
		}
	} 
}
