/*
 * Typed, serializable list of ClsCampiCategoriaNonVisibiliWeb items with an extra page-total
 * counter.
 */
using System;

namespace GestoreFramework
{
    [Serializable()]
    public class ClsCampiCategoriaNonVisibiliWeb_Collection :
    System.Collections.Generic.List<ClsCampiCategoriaNonVisibiliWeb>
    {
        // VARIABILE PER LA PAGINAZIONE
        int _totaleRighePerPaginazione = 0;

        //----------------------------------------------------------
        public ClsCampiCategoriaNonVisibiliWeb_Collection()
        {

        }

        //----------------------------------------------------------
        public int TotaleRighePerPaginazione
        {
            // The counter is not derived from Count and stays 0 until whoever fills the list
            // assigns it.
            get { return _totaleRighePerPaginazione;}
            set { _totaleRighePerPaginazione = value;}
        }

    }
}
