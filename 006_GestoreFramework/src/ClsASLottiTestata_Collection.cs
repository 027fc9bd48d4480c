/*
 * Serializable list of ClsASLottiTestata items that also carries a separately stored integer,
 * TotaleRighePerPaginazione.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    [Serializable()]
    public class ClsASLottiTestata_Collection : List<ClsASLottiTestata>
    {
        /// <summary>
        /// Stays 0 unless a caller sets it; adding or removing items never changes it.
        /// </summary>
        private Int32 _totaleRighePerPaginazione = 0;

        public ClsASLottiTestata_Collection() { }
        
    
    public Int32 TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }


    }
}
