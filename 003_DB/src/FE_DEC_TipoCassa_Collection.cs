using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Rappresentazione di una Collection di oggetti FE_DEC_TipoCassa
	/// </summary>
	[Serializable]
	public class FE_DEC_TipoCassa_Collection : List<FE_DEC_TipoCassa>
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
