using System;
using System.Collections.Generic;


namespace DB
{
	/// <summary>
	/// Summary description for AS_Lotti_Testata.
	/// </summary>
	[Serializable()]
	public class AS_Lotti_Testata_Collection : List<AS_Lotti_Testata>
	{
        /// <summary>
        /// 0 unless a paged query put totaleRigheQuery on the first row.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public AS_Lotti_Testata_Collection()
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
