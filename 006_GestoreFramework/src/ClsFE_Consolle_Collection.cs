/*
 * A serializable list of ClsFE_Consolle returned by the static queries, plus a paging row total
 * that stays zero until a caller sets it.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    [Serializable]
    public class ClsFE_Consolle_Collection : List<ClsFE_Consolle> 
    {
        private int _totaleRighePerPaginazione = 0;
        public ClsFE_Consolle_Collection()
        { 
        
        }
        #region parametri

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion



    }
}
