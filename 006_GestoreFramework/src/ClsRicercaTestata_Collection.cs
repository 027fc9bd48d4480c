using System;
using System.Collections.Generic;
namespace GestoreFramework
{
    /// <summary>
    /// Classe generica per la gestione delle collection di <see cref="ClsRicercaTestata"/>
    /// </summary>
    [Serializable]
    public class ClsRicercaTestata_Collection : List<ClsRicercaTestata>
    {
        #region membri privati

        /// <summary>
        /// Set and read by callers only. The list itself never updates it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        #endregion

        #region costruttori

        /// <summary>
        /// costruttore di default
        /// </summary>
        public ClsRicercaTestata_Collection()
        {
        }

        #endregion

        #region proprietà

        /// <summary>
        /// Numero di righe di riferimento alla paginazione.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            set { this._totaleRighePerPaginazione = value; }
            get { return this._totaleRighePerPaginazione; }
        }

        #endregion
    }
}
