/*
 * Holds loaded ElencoParametri entities plus a row total for paging, which GetByDataReader fills
 * from the first row and which otherwise stays 0.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable()]
	public class ElencoParametri_Collection : List<ElencoParametri>
	{
        private int _totaleRighePerPaginazione = 0;

        #region Default ( Empty ) Class Constructor
        public ElencoParametri_Collection()
        {
        }
        #endregion
        public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }

    }
}
