/*
 * List of column descriptions that also carries a row total for paging. The caller sets that
 * total; it is independent of Count, starts at 0 and is serialized with the list.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    /// <summary>
    /// Collection di collection di CorpoTabellaBase
    /// </summary>
    [Serializable]
    public class CorpoTabellaBase_Collection : List<CorpoTabellaBase>
    {
        private int _totaleRighePerPaginazione = 0;

        public CorpoTabellaBase_Collection()
            : base()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
