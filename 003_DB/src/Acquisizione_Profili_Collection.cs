/*
 * A list of Acquisizione_Profili objects plus a row total that GetByDataReader fills from a
 * totaleRigheQuery column for paging; the total defaults to 0.
 */
using System;
using System.Collections.Generic;

namespace DB {
	[Serializable()]
	public class Acquisizione_Profili_Collection : List<Acquisizione_Profili>
    {
        int _totaleRighePerPaginazione = 0;
        public Acquisizione_Profili_Collection()
        {
		}

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
