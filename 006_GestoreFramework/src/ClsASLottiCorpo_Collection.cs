/*
 * A serializable list of ClsASLottiCorpo that adds a total row count for paging, which the readers
 * in ClsASLottiCorpo leave at 0.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace GestoreFramework
{
    [Serializable]
    public class ClsASLottiCorpo_Collection : List<ClsASLottiCorpo>
    {
        int _totaleRighePerPaginazione = 0;

        public ClsASLottiCorpo_Collection()
            : base()
        { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

}
