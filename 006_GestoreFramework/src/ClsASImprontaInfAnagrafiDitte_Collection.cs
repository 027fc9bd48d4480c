using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    /// <summary>
    /// Modulo Estensioni
    /// </summary>
    [Serializable()]
    public class ClsASImprontaInfAnagrafiDitte_Collection : List<ClsASImprontaInfAnagrafiDitte>
    {
        ///Oggetto di appoggio pe indicare un parametro di ritorno riguardante i totali prima della paginazione
        private int _totaleRighePerPaginazione = 0;
        /// <summary>
        /// Stays 0 unless the code filling the collection sets it; it carries the row count before
        /// paging.
        /// </summary>
        public Int32 TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione;}
            set { _totaleRighePerPaginazione = value;}
        }
    }
}
