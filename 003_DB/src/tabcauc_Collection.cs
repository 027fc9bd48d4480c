using System;
using System.Collections.Generic;

/// <summary>
/// Namespace DB
/// </summary>
namespace DB
{
    /// <summary>Collezione di tabcauc</summary>
    [Serializable]
    public class tabcauc_Collection : List<tabcauc>
    {
        /// <summary>
        /// Stays 0 unless a loader finds a totaleRigheQuery column on the first row, so an unpaged
        /// query reports zero rather than Count.
        /// </summary>
        int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Costruttore
        /// </summary>
        public tabcauc_Collection() : base()
        {
        }

        /// <summary>
        /// Indica il numero totale di righe della query originale ma non interessate dalla paginazione
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
