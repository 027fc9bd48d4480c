namespace DB
{
	/// <summary>
	/// Classe di validazione per la tabella "XMLGest_MappaturaTagFiltri_CampiCategorie" (Filtri di ricerca dei Tag)
	/// </summary>
	public class XMLGest_MappaturaTagFiltri_CampiCategorie_Validation
	{
		/// <summary>
		/// This class holds no rules; it is an empty constructor only.
		/// </summary>
		public XMLGest_MappaturaTagFiltri_CampiCategorie_Validation()
		{
		}
	} 
}
