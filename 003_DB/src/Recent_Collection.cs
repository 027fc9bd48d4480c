/*
 * A serializable list of Recent items that also carries an integer, TotaleRighePerPaginazione,
 * which starts at zero and is set by callers.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable()]
    public class Recent_Collection : List<Recent>
    {
        private int _totaleRighePerPaginazione = 0;

        
        public Recent_Collection() { }
        
        
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
