/*
 * A list of FormatiFogli rows that also carries a total row count, which GetByDataReader fills
 * from the first row when present.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable]
    public class FormatiFogli_Collection : List<FormatiFogli>
    {
        private int _totaleRighePerPaginazione = 0;
        public FormatiFogli_Collection()
        {
        }
        public int TotaleRighePerPaginazione
        {
            get {return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
