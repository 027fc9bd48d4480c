/*
 * Serializable list of UtenteVisibilita items with a settable total row count, which starts at
 * zero and is kept separate from the list's own Count.
 */
using System;

using System.Collections.Generic;

namespace DB
{
	#region Collection

	[Serializable()]
	public class UtenteVisibilita_Collection : List<UtenteVisibilita>
	{
        private int _totaleRighePerPaginazione = 0;

        public UtenteVisibilita_Collection() { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
	#endregion
}
