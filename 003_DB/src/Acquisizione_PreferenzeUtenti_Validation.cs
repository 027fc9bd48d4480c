
namespace DB
{
	/// <summary>
	/// Definisce tutti i metodi di validazione dei dati per l'oggetto Acquisizione_PreferenzeUtenti
	/// </summary>
	public class Acquisizione_PreferenzeUtenti_Validation
	{
		#region Metodo New
		/// <summary>
		/// Holds no rules; the constructor is empty.
		/// </summary>
		public Acquisizione_PreferenzeUtenti_Validation()
		{
		}
		#endregion
	}
}
