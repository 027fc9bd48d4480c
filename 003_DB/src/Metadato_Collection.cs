using System;
using System.Collections.Generic;

namespace DB
{
    /// <summary>
    /// Collection per [Metadato]
    /// </summary>
    [Serializable()]
    public class Metadato_Collection : List<Metadato>
    {
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Costruttore
        /// </summary>
        public Metadato_Collection() : base() { }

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
