using System.Collections.Generic;

namespace DB
{
   /// <summary>
   /// Collezione di  FE_CausalePagamento Oggetti
   /// Creazione: 06/04/2016 09.55.33
   /// </summary>
    [System.Serializable()]
    public class FE_CausalePagamento_Collection :List<FE_CausalePagamento> 
    {
        /// <summary>
        /// Empty list; GetByDataReader fills it.
        /// </summary>
        public FE_CausalePagamento_Collection() 
        {
        }

        /// <summary>
        /// Stays 0 unless the query returned a totaleRigheQuery column.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        /// <summary>
        /// Restituisce il totale delle righe, prima della paginazione, associate all'ultima estrazione
        /// </summary>
        /// <returns>int</returns>
        public int TotaleRighePerPaginazione
        {
            get{ return _totaleRighePerPaginazione;}
            set{_totaleRighePerPaginazione=value;}
        }
    }
}
