using System;
namespace DB
{
	/// <summary>
	/// Serializable list that also holds the total row count for grid paging.
	/// </summary>
	[Serializable]
	public class AS_ImprontaInf_TipiDocumento_Collection :  System.Collections.Generic.List<AS_ImprontaInf_TipiDocumento>
	{
    		//Usata per contenere il Count della query per righe di una pagina di una griglia con paginazione.
    		private int _totaleRighePerPaginazione = 0;
			//Usata per contenere il Count della query per righe di una pagina di una griglia con paginazione.
    		public int TotaleRighePerPaginazione
    		{
    		    get { return _totaleRighePerPaginazione;  }
    		    set
    		    {
				    _totaleRighePerPaginazione = value;
    		    }
    		}
	}
}
