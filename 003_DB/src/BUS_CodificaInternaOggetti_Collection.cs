using System;
using System.Collections.Generic;


namespace DB
{
	/// <summary>
	/// Summary description for BUS_CodificaInternaOggetti.
	/// </summary>
	[Serializable()]
	public class BUS_CodificaInternaOggetti_Collection : List<BUS_CodificaInternaOggetti>
	{
        /// <summary>
        /// Stays 0 unless a paged query filled it from the first row's totaleRigheQuery.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public BUS_CodificaInternaOggetti_Collection()
            : base()
        {
        }
        /// <summary>
        /// Contiene il totale di righe di una select se questa è stata fatta per paginazione
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
