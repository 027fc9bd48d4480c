using System;
namespace DB
{
	/// <summary>
	/// List of entities that also carries the total row count of a paged query, filled by
	/// GetByDataReader.
	/// </summary>
	[Serializable]
	public class AS_Postel_NomiProcedure_Collection :  System.Collections.Generic.List<AS_Postel_NomiProcedure>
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
