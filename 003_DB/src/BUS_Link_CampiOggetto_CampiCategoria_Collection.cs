/*
 * Holds the entities loaded by GetByDataReader, plus a total row count for paging that is read
 * from the first row's totaleRigheQuery column and stays 0 otherwise.
 */
using System;

namespace DB
{
	/// <summary>
	/// Collection di BUS_Link_CampiOggetto_CampiCategoria
	/// </summary>
    [Serializable]
    public class BUS_Link_CampiOggetto_CampiCategoria_Collection : System.Collections.Generic.List<BUS_Link_CampiOggetto_CampiCategoria>
    {
        private int _totaleRighePerPaginazione = 0;

        public BUS_Link_CampiOggetto_CampiCategoria_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get{ return _totaleRighePerPaginazione;}
            set{ _totaleRighePerPaginazione = value;}
        }

    }
}
