using System;

namespace DB
{
	public class BUS_FascicoliAutomatici_Validation
	{
		
	}
	[Serializable]
	public class BUS_FascicoliAutomatici_Collection : System.Collections.Generic.List<BUS_FascicoliAutomatici>
	{
		public BUS_FascicoliAutomatici_Collection()
		{
		}
		/// <summary>
		/// Set from the first row of a paged query and left at 0 otherwise.
		/// </summary>
		int _totaleRighePerPaginazione = 0;
		/// <summary>
		/// Questo campo è utile per le query paginate, contiene il numero di righe di tutta la query anche se io carico solo una pagina
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione;}
			set { _totaleRighePerPaginazione = value;}
		}
	}
}
