using System.Collections.Generic;

namespace DB
{
   /// <summary>
   /// Collezione di  BUS_Ditte Oggetti
   /// Creazione: 08/04/2016 09.30.27
   /// </summary>
    [System.Serializable()]
    public class BUS_Ditte_Collection :List<BUS_Ditte> 
    {
        /// <summary>
        /// Empty list; BUS_Ditte.GetByDataReader fills it.
        /// </summary>
        public BUS_Ditte_Collection() 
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
