/*
 * Declares a collection for filtro and, for movmag, an empty validation class plus a collection;
 * both collections are List subclasses that add only a TotaleRighePerPaginazione count, which
 * starts at 0.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable]
    public class filtro_Collection : List<filtro>
    {
        private int _totaleRighePerPaginazione = 0;
        public filtro_Collection()
        {
        }
        public int TotaleRighePerPaginazione
        {
            get
            {
                return this._totaleRighePerPaginazione;
            }
            set
            {
                this._totaleRighePerPaginazione = value;
            }
        }
    }


    public class movmag_Validation
    {

        public movmag_Validation()
        {
        }
    }

    [Serializable]
    public class movmag_Collection : List<movmag>
    {
        /// <summary>
        /// Like the filtro collection's field, stays 0 until the property setter is called.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public movmag_Collection()
        {

        }

        public int TotaleRighePerPaginazione
        {
            get
            {
                return this._totaleRighePerPaginazione;
            }
            set
            {
                this._totaleRighePerPaginazione = value;
            }
        }
    }
}
