/*
 * A serializable list of FE_Parametri records that also carries a row total for paging.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable]
    public class FE_Parametri_Collection : List<FE_Parametri>
    {
        /// <summary>
        /// Starts at zero; nothing here ties it to Count.
        /// </summary>
        private Int32 _totaleRighePerPaginazione = 0;

        public FE_Parametri_Collection()
        {
        }

        public Int32 TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
}
