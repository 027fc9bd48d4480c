/*
 * Serializable list of ClsFE_Parametri items with an extra stored total for paging.
 */
using System;

namespace GestoreFramework
{
    [Serializable()]
    public class ClsFE_Parametri_Collection :
    System.Collections.Generic.List<ClsFE_Parametri>
    {
        // VARIABILE PER LA PAGINAZIONE
        int _totaleRighePerPaginazione = 0;

        //----------------------------------------------------------
        public ClsFE_Parametri_Collection()
        {

        }

        //----------------------------------------------------------
        public int TotaleRighePerPaginazione
        {
            // A plain stored number, starting at 0, never recalculated from the items held.
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
}
