/*
 * Holds a list of AS_Postel_Parametri records plus a row total, starting at zero, that
 * GetByDataReader fills from a totaleRigheQuery column.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable()]
    public class AS_Postel_Parametri_Collection : List<AS_Postel_Parametri>
    {
        private int _totaleRighePerPaginazione = 0;

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
