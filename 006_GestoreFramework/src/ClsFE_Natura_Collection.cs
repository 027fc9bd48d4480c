/*
 * Serializable list of ClsFE_Natura mappings that also stores a page-total value.
 */
using System;

namespace GestoreFramework
{
    [Serializable()]
    public class ClsFE_Natura_Collection :
    System.Collections.Generic.List<ClsFE_Natura>
    {
        // VARIABILE PER LA PAGINAZIONE
        int _totaleRighePerPaginazione = 0;

        //----------------------------------------------------------
        public ClsFE_Natura_Collection()
        {

        }

        //----------------------------------------------------------
        public int TotaleRighePerPaginazione
        {
            // Independent of Count; it reads 0 until the code filling the list sets a total.
            get { return _totaleRighePerPaginazione;}
            set { _totaleRighePerPaginazione = value;}
        }

    }
}
