using System;

namespace DB
{
    /// <summary>
    /// Collection della tabella RecentLayout.
    /// </summary>
    [Serializable]
    public class RecentLayout_Collection : System.Collections.Generic.List<RecentLayout>
    {
        /// <summary>
        /// Filled by GetByDataReader from the first row's totaleRigheQuery; stays 0 when the query
        /// has no such column.
        /// </summary>
        private int _totaleRighePerPaginazione=0;
        #region Construction / Destruction
        /// <summary>
        /// Costruttore di default per la classe. 
        /// </summary>
        public RecentLayout_Collection()
        {
        }
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }
}
