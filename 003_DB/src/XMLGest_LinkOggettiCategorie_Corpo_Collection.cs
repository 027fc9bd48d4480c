using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Rappresentazione di una Collection di oggetti XMLGest_LinkOggettiCategorie_Corpo
	/// </summary>
	[Serializable]
	public class XMLGest_LinkOggettiCategorie_Corpo_Collection : List<XMLGest_LinkOggettiCategorie_Corpo>
	{
	    /// <summary>
	    /// Stays 0 unless the first row read carries totaleRigheQuery.
	    /// </summary>
	    private int _totaleRighePerPaginazione = 0;
        /// <summary>
        /// Ritorna il totale delle righe presenti in base al criterio selezionato (utile ad ottimizzare la paginazione)
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
	}
}
