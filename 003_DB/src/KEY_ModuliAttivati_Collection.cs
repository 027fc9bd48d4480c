using System;
using System.Collections.Generic;

namespace DB
{
    /// <summary>
    /// Collection per [KEY_ModuliAttivati]
    /// </summary>
    [Serializable()]
    public class KEY_ModuliAttivati_Collection : List<KEY_ModuliAttivati>
    {
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Costruttore
        /// </summary>
        public KEY_ModuliAttivati_Collection() : base() { }

        /// <summary>
        /// Numero complessivo di righe della query (per paginazione)
        /// </summary>
        public int TotaleRighePerPaginazione 
        {
            // Stays 0 unless the query returned a totaleRigheQuery column.
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
