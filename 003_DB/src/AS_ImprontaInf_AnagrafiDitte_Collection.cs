/*
 * Holds a list of AS_ImprontaInf_AnagrafiDitte records plus a row total for paged reads, which
 * starts at zero until a reader sets it.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable()]
    public class AS_ImprontaInf_AnagrafiDitte_Collection : List<AS_ImprontaInf_AnagrafiDitte>
    {
        private int _totaleRighePerPaginazione = 0;

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
