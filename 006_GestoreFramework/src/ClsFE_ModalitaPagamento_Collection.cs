/*
 * Serializable list of ClsFE_ModalitaPagamento mappings with a page-total counter kept apart from
 * the item count.
 */
using System;

namespace GestoreFramework
{
    [Serializable()]
    public class ClsFE_ModalitaPagamento_Collection :
    System.Collections.Generic.List<ClsFE_ModalitaPagamento>
    {
        // VARIABILE PER LA PAGINAZIONE
        int _totaleRighePerPaginazione = 0;

        //----------------------------------------------------------
        public ClsFE_ModalitaPagamento_Collection()
        {

        }

        //----------------------------------------------------------
        public int TotaleRighePerPaginazione
        {
            // Holds whatever total the paging code assigns; it defaults to 0 and ignores Count.
            get { return _totaleRighePerPaginazione;}
            set { _totaleRighePerPaginazione = value;}
        }

    }
}
