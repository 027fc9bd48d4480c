using System;
using System.Collections.Generic;

namespace DB
{
    /// <summary>
    /// Collection per [RecentPerMacchina]
    /// </summary>
    [Serializable()]
    public class RecentPerMacchina_Collection : List<RecentPerMacchina>
    {
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Costruttore
        /// </summary>
        public RecentPerMacchina_Collection() : base() { }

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
