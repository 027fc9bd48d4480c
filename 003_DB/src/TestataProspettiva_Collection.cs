/*
 * A list of TestataProspettiva objects plus a row total that GetByDataReader sets from
 * totaleRigheQuery for paging; the total defaults to 0.
 */
using System;
using System.Collections.Generic;

namespace DB {
	[Serializable()]
	public class TestataProspettiva_Collection : List<TestataProspettiva>
    {
        int _totaleRighePerPaginazione = 0;
        public TestataProspettiva_Collection()
        {
		}

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
