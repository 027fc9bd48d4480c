/*
 * Holds one value as text together with the category field it belongs to, and validates the value
 * by delegating to that field's ValidaValore.
 */
using System;

namespace GestoreFramework
{
    public class ValoriCorpoDocumento:Cls_Base
    {
        private string valore;

        public string Valore
        {
            get { return valore; }
            set { valore = value; }
        }

        private CorpoCategoria corpoCat;

        public CorpoCategoria CorpoCat
        {
            get { return corpoCat; }
            set { corpoCat = value; }
        }
        #region Costruttori
        public ValoriCorpoDocumento(object senderPerGestore)
            : base(senderPerGestore)
        {
            this.senderPerGestore = senderPerGestore;
        }
        #endregion
        #region Metodi Pubblici
        /// <summary>
        /// A null value passes; otherwise the category's ValidaValore decides and its message is
        /// returned in valRet. CorpoCat must be set before the call, because it receives the sender
        /// first.
        /// </summary>
        public bool ValidaTipoDato(out string valRet)
        {
            valRet = String.Empty;
            CorpoCat.senderPerGestore = this.senderPerGestore;
            if (this.valore != null)
            {
                if (this.corpoCat.ValidaValore(this.valore, out valRet))
                    return true;
            }
            else
            {
                return true;
            }
            return false;

        }
        #endregion

        
    }
}
