/*
 * Serializable list of ClsXMLGestLinkOggettiCategorieCorpo items that also carries a separately
 * stored integer, TotaleRighePerPaginazione.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    [Serializable()]
    public class ClsXMLGestLinkOggettiCategorieCorpo_Collection : List<ClsXMLGestLinkOggettiCategorieCorpo>
    {
        /// <summary>
        /// Defaults to 0 and is independent of Count, so list changes never update it and callers
        /// must set it.
        /// </summary>
        private Int32 _totaleRighePerPaginazione = 0;

        public ClsXMLGestLinkOggettiCategorieCorpo_Collection() { }
        
    
    public Int32 TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }


    }
}
