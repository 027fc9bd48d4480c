using System.Collections.Generic;

namespace DB
{
   /// <summary>
   /// Collezione di  FE_DEC_TipoDocumento Oggetti
   /// Creazione: 06/04/2016 09.55.26
   /// </summary>
    [System.Serializable()]
    public class FE_DEC_TipoDocumento_Collection :List<FE_DEC_TipoDocumento> 
    {
        /// <summary>
        /// Empty list; GetByDataReader fills it one row at a time.
        /// </summary>
        public FE_DEC_TipoDocumento_Collection() 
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
